/*
 * Owns a level's enemies, geometry pieces, decorations and loose objects. The Load methods turn
 * level records, given as string arrays, into objects and queue them on one of three waiting
 * lists: enemies, geometries or decorations. Update, or UpdateGeometries, moves the head of each
 * list into the live enemies list once that list's timer has passed the head's TimeSpawn wait.
 * Every frame the same methods update each live list, mark what overlaps the screen, and drop what
 * died or drifted past a margin around the screen. Draw renders the live lists in drawLevel layers
 * interleaved with effect layers.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObject.Enemy;
using Microsoft.Xna.Framework.Input;

using GameTest.GameObject.Enemy.GalaxyShips;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;



using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;
using GameTest.GameObject.Player;

using GameTest.GameObject.Geometries;
using GameTest.GameObject.Enemy.SupportEnemy;
using GameTest.GameObject.Enemy.GroupEnemies;
using GameTest.GameObject.Enemy.PartEnemies;

namespace GameTest.GameObjectManager
{
    /// <summary>
    /// Callers read and fill the public lists directly. The most recently constructed instance is
    /// also reachable through the static copyEnemyManager.
    /// </summary>
    class EnemyManager
    {
        /// <summary>
        /// Signature for the end-of-level notification raised from Update.
        /// </summary>
        public delegate void EMHandler();
        /// <summary>
        /// Backing delegate for EndOfEnemies. Update calls it directly rather than through the
        /// event.
        /// </summary>
        EMHandler ch;

        /// <summary>
        /// Subscribers are combined into ch. Update calls ch on every frame while isLevelFinish is
        /// true, so a subscriber keeps being called until that flag is cleared.
        /// </summary>
        public event EMHandler EndOfEnemies
        {
            add { ch += value; }
            remove { ch -= value; }
        }

        /// <summary>
        /// Enemy entries waiting to spawn, in load order. Spawning always takes index 0, and the
        /// wait before each spawn comes from the head's TimeSpawn, measured on the time
        /// accumulator.
        /// </summary>
        private List<Enemy> loadedEnemies;
        /// <summary>
        /// Geometry entries waiting to spawn, paced by timeg and timeSpawng. When spawned they go
        /// into enemies, not into geometries.
        /// </summary>
        private List<Enemy> loadedGeometries;
        /// <summary>
        /// Decoration entries waiting to spawn, paced by timed and timeSpawnd. Like the other
        /// queues, they spawn into enemies.
        /// </summary>
        private List<Enemy> loadedDecorations;

        /// <summary>
        /// Live objects: spawned enemies, geometry entries and decorations. Entries are updated,
        /// flagged for visibility and removed by Update. UpdateGeometries updates them but does not
        /// cull them.
        /// </summary>
        public List<Enemy> enemies;
        public List<Enemy> Enemies
        {
            get { return enemies; }
        }

        /// <summary>
        /// Loose objects that are updated with seconds and culled every frame. Of these three
        /// lists, only randomObjects is drawn by Draw.
        /// </summary>
        public List<RandomObject> randomObjects;
        public List<RandomObject> debrisObjects;
        public List<RandomObject> decorObjects;
        /// <summary>
        /// Live geometry pieces, updated with the frame time in milliseconds. They are culled with
        /// a margin twice the normal one.
        /// </summary>
        public List<Geometry> geometries;

        /// <summary>
        /// The four decoration geometry lists below are reached from outside only through
        /// decorationGeometryAll, which holds them in order 1 to 4.
        /// </summary>
        private List<Geometry> decorationGeometry1;
        private List<Geometry> decorationGeometry2;
        private List<Geometry> decorationGeometry3;
        private List<Geometry> decorationGeometry4;
        public List<List<Geometry>> decorationGeometryAll;

        /// <summary>
        /// Background geometry, updated and culled like geometries. Draw does not render it.
        /// </summary>
        public List<Geometry> backGeometries;
        /// <summary>
        /// While true, the three spawn timers stop advancing. All live objects still update and are
        /// still culled.
        /// </summary>
        public bool TriggerPause = false;
        /// <summary>
        /// Shared with most constructed enemies so that they can fire bullets through it.
        /// </summary>
        private BulletManager bulletManager;

        /// <summary>
        /// Passed only to the EvadeA, PartShip and GroupShip constructors.
        /// </summary>
        private ContentManager content;


        /// <summary>
        /// Millisecond accumulators for the enemy, geometry and decoration queues. Each is reduced
        /// by the wait it has just spent, so any overshoot carries over to the next spawn.
        /// </summary>
        private float time, timeg, timed;
        /// <summary>
        /// The TimeSpawn of the current head of each queue, cached. A value of 0 means that entry
        /// spawns in the same frame as the one before it.
        /// </summary>
        private int timeSpawn, timeSpawng, timeSpawnd;

        /// <summary>
        /// A loop index shared as a field by every loop in this class, not declared per loop.
        /// </summary>
        int i;
        /// <summary>
        /// Set when any live enemy has Delay true after an enemy spawn. It freezes all three spawn
        /// timers until the enemies list becomes empty.
        /// </summary>
        bool isDelay = false;
        /// <summary>
        /// The frame time converted to seconds. Enemies and the loose-object lists receive this
        /// value.
        /// </summary>
        float dtss;
        /// <summary>
        /// When true, Update calls the EndOfEnemies handlers at the end of each frame.
        /// </summary>
        public bool isLevelFinish = false;
        /// <summary>
        /// The last frame time in milliseconds, static. Both update methods overwrite it, and the
        /// decoration geometry lists are updated with it.
        /// </summary>
        public static  float elapsedMiliseconds = 0;

        /// <summary>
        /// Culling limits, placed 500 scaled units outside each screen edge. Geometry lists use
        /// these limits doubled.
        /// </summary>
        public float LeftOutBorder, RightOutBorder, TopOutBorder, BottomOutBorder;

        /// <summary>
        /// Overwritten by every constructor call, including the throwaway manager built in
        /// CreateAll.
        /// </summary>
        public static EnemyManager copyEnemyManager;


        /// <summary>
        /// z receives the ticks measured around one enemy's update, and tt keeps the largest value
        /// seen. Neither is reset in this class.
        /// </summary>
        public static long tt,z;

        /// <summary>
        /// Builds the empty lists, registers this instance statically, and computes the culling
        /// borders from the game's screen size and scale.
        /// </summary>
        public EnemyManager(ContentManager content, BulletManager bulletManager)
        {

            this.bulletManager = bulletManager;

            // These capacities only pre-size the lists. A List grows past them if more objects are
            // added.
            enemies = new List<Enemy>(1000);
            loadedEnemies = new List<Enemy>(7000);
            loadedGeometries = new List<Enemy>(7000);

            randomObjects = new List<RandomObject>(1000);
            debrisObjects = new List<RandomObject>(1000);
            decorObjects = new List<RandomObject>(1000);

            backGeometries = new List<Geometry>(500);

            loadedDecorations = new List<Enemy>(500);
            decorationGeometry1 = new List<Geometry>(300);
            decorationGeometry2 = new List<Geometry>(300);
            decorationGeometry3 = new List<Geometry>(300);
            decorationGeometry4 = new List<Geometry>(300);

            // The four lists are added in a fixed order, and every per-frame loop walks them in
            // that order by index.
            decorationGeometryAll = new List<List<Geometry>>(4);
            decorationGeometryAll.Add(decorationGeometry1);
            decorationGeometryAll.Add(decorationGeometry2);
            decorationGeometryAll.Add(decorationGeometry3);
            decorationGeometryAll.Add(decorationGeometry4);

            geometries = new List<Geometry>(9000);

            this.content = content;
            // Any code that reads copyEnemyManager afterwards sees this instance.
            copyEnemyManager = this;

            
            // timeSpawnd is not set here and starts at 0 until LoadDecorEnemy sets it.
            timeSpawn = 0;
            timeSpawng = 0;

            // With a SCALE of 1, for example, objects are culled once they lie wholly left of x =
            // -500 or wholly right of Game1.Width + 500.
            LeftOutBorder = -500 * Game1.SCALE;
            RightOutBorder = Game1.Width + 500f * Game1.SCALE;
            TopOutBorder = -500 * Game1.SCALE;
            BottomOutBorder = Game1.Height + 500f * Game1.SCALE;
        }
        /// <summary>
        /// Resets only the three accumulators. The queues and the cached waits stay as they are, so
        /// each pending head waits its full TimeSpawn again.
        /// </summary>
        public void Rst() {
            time = 0;
            timed = 0;
            timeg = 0;
        }
        /// <summary>
        /// Runs one gameplay frame, with dts in milliseconds. First it advances the timers, then it
        /// spawns due queue heads, then it updates every list, and finally it flags visibility and
        /// culls. Because culling comes after updating, an object that leaves the area during this
        /// frame is removed in the same frame.
        /// </summary>
        public void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // For example, dts = 16 gives dtss = 0.016 seconds.
            dtss = dts * 0.001f;
            elapsedMiliseconds = dts;

            // Both a blocking Delay enemy and TriggerPause stop all three timers. Spawning can
            // still happen this frame if a timer already exceeds its wait.
            if (!isDelay && !TriggerPause)
            {


                // The enemy timer advances at the plain frame rate whenever additionalSpeed is
                // non-zero. The size of additionalSpeed does not matter, only that it is not zero.
                if (Core.Level.additionalSpeed != 0)
                    time += dts;

                // The geometry and decoration timers scale with the level speed. For example, dts
                // = 16 with additionalSpeed at twice defaultAddSpeed adds 32; with additionalSpeed
                // 0 they do not advance at all.
                timeg += dts * Core.Level.additionalSpeed / Core.Level.defaultAddSpeed;
                timed += dts * Core.Level.additionalSpeed / Core.Level.defaultAddSpeed;

            }

            // Decoration spawning runs only while entries are waiting.
            if (loadedDecorations.Count > 0)
            {
                // A strict comparison: with timeSpawnd = 500, a timed of exactly 500 waits one
                // more frame.
                if (timed > timeSpawnd)
                {
                    // The head is moved into the live enemies list, so decorations share its
                    // update, culling and drawLevel drawing.
                    enemies.Add(loadedDecorations[0]);
                    loadedDecorations.RemoveAt(0);

                    // Overshoot carries over. For example, timed = 516 and a wait of 500 leave 16
                    // toward the next entry.
                    timed -= timeSpawnd;

                    // If the queue has just emptied, timeSpawnd keeps the value of the entry that
                    // was just spawned.
                    if (loadedDecorations.Count >= 1)
                        timeSpawnd = loadedDecorations[0].TimeSpawn;

                    // Each following entry with TimeSpawn 0 spawns in this same frame. The loop
                    // stops at the first non-zero wait or when the queue runs out.
                    while (timeSpawnd == 0)
                    {
                        enemies.Add(loadedDecorations[0]);
                        loadedDecorations.RemoveAt(0);

                        if (loadedDecorations.Count >= 1)
                            timeSpawnd = loadedDecorations[0].TimeSpawn;
                        else
                            break;

                    }



                }
            }

            // Geometry spawning follows the same rules as decorations: a strict comparison,
            // carry-over, and chained zero waits.
            if (loadedGeometries.Count > 0)
            {
                if (timeg > timeSpawng)
                {
                    enemies.Add(loadedGeometries[0]);
                    loadedGeometries.RemoveAt(0);

                    timeg -= timeSpawng;

                    if (loadedGeometries.Count >= 1)
                        timeSpawng = loadedGeometries[0].TimeSpawn;

                    while (timeSpawng == 0)
                    {
                        enemies.Add(loadedGeometries[0]);
                        loadedGeometries.RemoveAt(0);

                        if (loadedGeometries.Count >= 1)
                            timeSpawng = loadedGeometries[0].TimeSpawn;
                        else
                            break;
                        
                    }
                }
            }

            // Enemy spawning uses >=, so a wait of exactly 0 on the first head spawns on the first
            // frame even if the timer has not moved.
            if (loadedEnemies.Count > 0)
            {
                if (time >= timeSpawn)
                {
                    enemies.Add(loadedEnemies[0]);
                    loadedEnemies.RemoveAt(0);
                    // The timer keeps its overshoot, as the other queues do.
                    time -= timeSpawn;

                    if (loadedEnemies.Count >= 1)
                        timeSpawn = loadedEnemies[0].TimeSpawn;

                    // Entries with TimeSpawn 0 spawn together with the one before them, as a group
                    // in a single frame.
                    while (timeSpawn == 0)
                    {
                        enemies.Add(loadedEnemies[0]);
                        loadedEnemies.RemoveAt(0);

                        if (loadedEnemies.Count >= 1)
                            timeSpawn = loadedEnemies[0].TimeSpawn;
                        else
                            break;

                    }
                    // After any enemy spawn, all live enemies are scanned, not only the new ones.
                    // One enemy with Delay true is enough to hold every timer until the enemies
                    // list is empty.
                    for (i = 0; i < enemies.Count; i++)
                    {
                        if (enemies[i].Delay)
                        {
                            isDelay = true;
                            break;
                        }
                    }
                }
            }


            // The loose objects get their update before visibility is computed, so IsOnScreen
            // below reflects this frame's movement.
            for (i = 0; i < debrisObjects.Count; ++i)
            {
                debrisObjects[i].Update(dtss);
            }
            for (i = 0; i < randomObjects.Count; ++i)
            {
                randomObjects[i].Update(dtss);
            }
            for (i = 0; i < decorObjects.Count; ++i)
            {
                decorObjects[i].Update(dtss);
            }

            // Each enemy gets Update with seconds, then AdditionalUpdate with the time converted
            // back to milliseconds (dtss * 1000, which equals dts).
            for (i = 0; i < enemies.Count; ++i)
            {
                // Game1.s is restarted before and stopped after each enemy, so z covers exactly
                // that enemy's two update calls.
                Game1.s.Restart();
                enemies[i].Update(dtss, playerPosition, playerSpeed);
                enemies[i].AdditionalUpdate(dtss * 1000);
                Game1.s.Stop();
                z = Game1.s.ElapsedTicks;
                if (z > tt)
                {
                    tt = z;
                }
            }

            // Geometry and background geometry take milliseconds, unlike enemies and loose
            // objects.
            for (i = 0; i < geometries.Count; ++i)
            {
                geometries[i].Update(dts);
            }

            for (i = 0; i < backGeometries.Count; ++i)
            {
                backGeometries[i].Update(dts);
            }
            // Decoration geometry is updated with the static elapsedMiliseconds, which was set to
            // dts at the start of this method.
            for (int j = 0; j < decorationGeometryAll.Count; j++)
            {
                for (i = 0; i < decorationGeometryAll[j].Count; ++i)
                {
                    decorationGeometryAll[j][i].Update(elapsedMiliseconds);
                }
            }
            // An object counts as on screen when its bounding rectangle overlaps the screen
            // rectangle. Touching an edge exactly does not count.
            for (i = 0; i < debrisObjects.Count; i++)
            {
                if (debrisObjects[i].boundRect.Right > Game1.Left &&
                    debrisObjects[i].boundRect.Left < Game1.Right &&
                        debrisObjects[i].boundRect.Bottom > Game1.Top &&
                    debrisObjects[i].boundRect.Top < Game1.Bottom)
                    debrisObjects[i].IsOnScreen = true;
                else
                    debrisObjects[i].IsOnScreen = false;

                // Debris is removed when it is dead or lies wholly beyond a culling border. It
                // does not need to have been seen first.
                if (!debrisObjects[i].IsAlive ||
                    debrisObjects[i].boundRect.Right < LeftOutBorder ||
                    debrisObjects[i].boundRect.Left > RightOutBorder ||
                    debrisObjects[i].boundRect.Bottom < TopOutBorder ||
                    debrisObjects[i].boundRect.Top > BottomOutBorder)
                {

                    // DieLeft runs before removal, so the object can finish its own cleanup while
                    // still in the list.
                    debrisObjects[i].DieLeft();
                    debrisObjects.RemoveAt(i);
                    // Stepping back after RemoveAt makes the element that shifted into slot i get
                    // checked next instead of skipped.
                    --i;
                }
            }
            // Random objects use the same on-screen test and the same removal rule as debris.
            for (i = 0; i < randomObjects.Count; i++)
            {
                if (randomObjects[i].boundRect.Right > Game1.Left &&
                    randomObjects[i].boundRect.Left < Game1.Right &&
                        randomObjects[i].boundRect.Bottom > Game1.Top &&
                    randomObjects[i].boundRect.Top < Game1.Bottom)
                    randomObjects[i].IsOnScreen = true;
                else
                    randomObjects[i].IsOnScreen = false;

                if (!randomObjects[i].IsAlive ||
                    randomObjects[i].boundRect.Right < LeftOutBorder ||
                    randomObjects[i].boundRect.Left > RightOutBorder ||
                    randomObjects[i].boundRect.Bottom < TopOutBorder ||
                    randomObjects[i].boundRect.Top > BottomOutBorder)
                {

                    randomObjects[i].DieLeft();
                    randomObjects.RemoveAt(i);
                    --i;
                }
            }
            // Decor objects use the same on-screen test and the same removal rule as debris.
            for (i = 0; i < decorObjects.Count; i++)
            {
                if (decorObjects[i].boundRect.Right > Game1.Left &&
                    decorObjects[i].boundRect.Left < Game1.Right &&
                        decorObjects[i].boundRect.Bottom > Game1.Top &&
                    decorObjects[i].boundRect.Top < Game1.Bottom)
                    decorObjects[i].IsOnScreen = true;
                else
                    decorObjects[i].IsOnScreen = false;

                if (!decorObjects[i].IsAlive ||
                    decorObjects[i].boundRect.Right < LeftOutBorder ||
                    decorObjects[i].boundRect.Left > RightOutBorder ||
                    decorObjects[i].boundRect.Bottom < TopOutBorder ||
                    decorObjects[i].boundRect.Top > BottomOutBorder)
                {

                    decorObjects[i].DieLeft();
                    decorObjects.RemoveAt(i);
                    --i;
                }
            }
            // For enemies, being on screen also sets IsUsed permanently. Only enemies that have
            // been seen once are culled by the borders, so an entry that spawns outside the border
            // stays alive until it reaches the screen.
            for (i = 0; i < enemies.Count; ++i)
            {
                if (enemies[i].BoundRect.Right > Game1.Left &&
                    enemies[i].BoundRect.Left < Game1.Right &&
                    enemies[i].BoundRect.Bottom > Game1.Top &&
                    enemies[i].BoundRect.Top < Game1.Bottom)
                {
                    enemies[i].IsOnScreen = true;
                    enemies[i].IsUsed = true;
                }
                else
                    enemies[i].IsOnScreen = false;

                // Dead enemies are dropped without DieLeft being called, and continue skips the
                // border test for the element that shifted into slot i.
                if (!enemies[i].IsAlive)
                {
                    enemies.RemoveAt(i);
                    --i;
                    continue;
                }

                // A seen enemy that moves wholly past a border has DieLeft called and is then
                // removed.
                if (enemies[i].IsUsed &&
                    (enemies[i].BoundRect.Right < LeftOutBorder || 
                    enemies[i].BoundRect.Left > RightOutBorder ||
                    enemies[i].BoundRect.Bottom < TopOutBorder ||
                    enemies[i].BoundRect.Top > BottomOutBorder))
                {

                    enemies[i].DieLeft();
                    enemies.RemoveAt(i);
                    --i;
                }
                


            }

               
            // A geometry's horizontal extent is taken as BoundRectLeft.X plus allRectWidth when
            // testing visibility, while its top, bottom and left come from BoundRectLeft alone.
            for (i = 0; i < geometries.Count; ++i)
            {
                if (geometries[i].BoundRectLeft.X + geometries[i].allRectWidth > Game1.Left &&
                    geometries[i].BoundRectLeft.Left < Game1.Right &&
                    geometries[i].BoundRectLeft.Bottom > Game1.Top &&
                    geometries[i].BoundRectLeft.Top < Game1.Bottom)
                {
                    geometries[i].IsOnScreen = true;
                    geometries[i].isUsed = true;
                }
                else
                    geometries[i].IsOnScreen = false;

                // A geometry that has been seen once is removed when its delete flag is set or it
                // lies past doubled limits. For example, with a SCALE of 1 the left cutoff is
                // -1000 and the right cutoff is Game1.Width * 2, measured on BoundRectLeft.
                if (geometries[i].isUsed &&
                    (geometries[i].delete ||
                    geometries[i].BoundRectLeft.Right < LeftOutBorder * 2 ||
                        geometries[i].BoundRectLeft.Left > Game1.Width * 2 ||
                    geometries[i].BoundRectLeft.Bottom < TopOutBorder * 2f ||
                        geometries[i].BoundRectLeft.Top > Game1.Height * 2))
                {

                    geometries[i].DieLeft();
                    geometries.RemoveAt(i);
                    --i;
                }
            }
            // Background geometry uses the same visibility and removal rules as geometries.
            for (i = 0; i < backGeometries.Count; ++i)
            {
                if (backGeometries[i].BoundRectLeft.X + backGeometries[i].allRectWidth > Game1.Left &&
                    backGeometries[i].BoundRectLeft.Left < Game1.Right &&
                    backGeometries[i].BoundRectLeft.Bottom > Game1.Top &&
                    backGeometries[i].BoundRectLeft.Top < Game1.Bottom)
                {
                    backGeometries[i].IsOnScreen = true;
                    backGeometries[i].isUsed = true;
                }
                else
                    backGeometries[i].IsOnScreen = false;

                if (backGeometries[i].isUsed &&
                    (backGeometries[i].delete ||
                    backGeometries[i].BoundRectLeft.Right < LeftOutBorder * 2 ||
                    backGeometries[i].BoundRectLeft.Left > Game1.Width * 2 ||
                    backGeometries[i].BoundRectLeft.Bottom < TopOutBorder * 2f ||
                    backGeometries[i].BoundRectLeft.Top > Game1.Height * 2))
                {

                    backGeometries[i].DieLeft();
                    backGeometries.RemoveAt(i);
                    --i;
                }
            }
            // Each of the four decoration geometry lists is checked in turn, with the same rules
            // as geometries.
            for (int j = 0; j < decorationGeometryAll.Count; j++)
            {
                for (i = 0; i < decorationGeometryAll[j].Count; ++i)
                {
                    if (decorationGeometryAll[j][i].BoundRectLeft.X + decorationGeometryAll[j][i].allRectWidth > Game1.Left &&
                        decorationGeometryAll[j][i].BoundRectLeft.Left < Game1.Right &&
                        decorationGeometryAll[j][i].BoundRectLeft.Bottom > Game1.Top &&
                        decorationGeometryAll[j][i].BoundRectLeft.Top < Game1.Bottom)
                    {
                        decorationGeometryAll[j][i].IsOnScreen = true;
                        decorationGeometryAll[j][i].isUsed = true;
                    }
                    else
                        decorationGeometryAll[j][i].IsOnScreen = false;

                    if (decorationGeometryAll[j][i].isUsed &&
                        (decorationGeometryAll[j][i].delete ||
                        decorationGeometryAll[j][i].BoundRectLeft.Right < LeftOutBorder * 2 ||
                        decorationGeometryAll[j][i].BoundRectLeft.Left > Game1.Width * 2 ||
                        decorationGeometryAll[j][i].BoundRectLeft.Bottom < TopOutBorder * 2f ||
                        decorationGeometryAll[j][i].BoundRectLeft.Top > Game1.Height * 2))
                    {

                        decorationGeometryAll[j][i].DieLeft();
                        decorationGeometryAll[j].RemoveAt(i);
                        --i;
                    }
                }

            }

            // The handlers are called on every frame while the flag stays set.
            if (isLevelFinish)
                ch();


            // The Delay hold is released only once the enemies list is completely empty, including
            // spawned geometry and decoration entries.
            if (enemies.Count == 0)
                isDelay = false;
        }

        /// <summary>
        /// A variant of Update that runs the decoration and geometry queues but never spawns from
        /// loadedEnemies. Enemies are updated with zero player position and speed, and the enemies
        /// list is not flagged or culled here. The level-finish event is not raised.
        /// </summary>
        public void UpdateGeometries(float dts)
        {

            dtss = dts * 0.001f;
            elapsedMiliseconds = dts;
            // The enemy timer still advances here, so enemy time accumulates while this method
            // drives the frame.
            if (!isDelay && !TriggerPause)
            {


                if (Core.Level.additionalSpeed != 0)
                    time += dts;

                timeg += dts * Core.Level.additionalSpeed / Core.Level.defaultAddSpeed;
                timed += dts * Core.Level.additionalSpeed / Core.Level.defaultAddSpeed;

            }

            // Decorations spawn with the same strict comparison, carry-over and zero-wait chaining
            // as in Update.
            if (loadedDecorations.Count > 0)
            {
                if (timed > timeSpawnd)
                {
                    enemies.Add(loadedDecorations[0]);
                    loadedDecorations.RemoveAt(0);

                    timed -= timeSpawnd;

                    if (loadedDecorations.Count >= 1)
                        timeSpawnd = loadedDecorations[0].TimeSpawn;

                    while (timeSpawnd == 0)
                    {
                        enemies.Add(loadedDecorations[0]);
                        loadedDecorations.RemoveAt(0);

                        if (loadedDecorations.Count >= 1)
                            timeSpawnd = loadedDecorations[0].TimeSpawn;
                        else
                            break;

                    }



                }
            }

            // Geometries spawn with the same rules as in Update.
            if (loadedGeometries.Count > 0)
            {
                if (timeg > timeSpawng)
                {
                    enemies.Add(loadedGeometries[0]);
                    loadedGeometries.RemoveAt(0);

                    timeg -= timeSpawng;

                    if (loadedGeometries.Count >= 1)
                        timeSpawng = loadedGeometries[0].TimeSpawn;

                    while (timeSpawng == 0)
                    {
                        enemies.Add(loadedGeometries[0]);
                        loadedGeometries.RemoveAt(0);

                        if (loadedGeometries.Count >= 1)
                            timeSpawng = loadedGeometries[0].TimeSpawn;
                        else
                            break;
                    }
      
                }
            }
            // Enemies update before the loose objects here, the reverse of Update. Zero vectors
            // stand in for the player's position and speed.
            for (i = 0; i < enemies.Count; ++i)
            {
                Game1.s.Restart();
                enemies[i].Update(dtss,Vector2.Zero,Vector2.Zero);
                enemies[i].AdditionalUpdate(dtss * 1000);
                Game1.s.Stop();
                // Per-enemy ticks are tracked into z and tt in the same way as in Update.
                z = Game1.s.ElapsedTicks;
                if (z > tt)
                {
                    tt = z;
                }
               
            }
            for (i = 0; i < debrisObjects.Count; ++i)
            {
                debrisObjects[i].Update(dtss);
            }
            for (i = 0; i < randomObjects.Count; ++i)
            {
                randomObjects[i].Update(dtss);
            }
            for (i = 0; i < decorObjects.Count; ++i)
            {
                decorObjects[i].Update(dtss);
            }

            for (i = 0; i < geometries.Count; ++i)
            {
                geometries[i].Update(dts);
            }

            for (i = 0; i < backGeometries.Count; ++i)
            {
                backGeometries[i].Update(dts);
            }
            for (int j = 0; j < decorationGeometryAll.Count; j++)
            {
                for (i = 0; i < decorationGeometryAll[j].Count; ++i)
                {
                    decorationGeometryAll[j][i].Update(elapsedMiliseconds);
                }
            }
            // Loose objects use the same on-screen and removal rules as in Update.
            for (i = 0; i < debrisObjects.Count; i++)
            {
                if (debrisObjects[i].boundRect.Right > Game1.Left &&
                    debrisObjects[i].boundRect.Left < Game1.Right &&
                        debrisObjects[i].boundRect.Bottom > Game1.Top &&
                    debrisObjects[i].boundRect.Top < Game1.Bottom)
                    debrisObjects[i].IsOnScreen = true;
                else
                    debrisObjects[i].IsOnScreen = false;

                if (!debrisObjects[i].IsAlive ||
                    debrisObjects[i].boundRect.Right < LeftOutBorder ||
                    debrisObjects[i].boundRect.Left > RightOutBorder ||
                    debrisObjects[i].boundRect.Bottom < TopOutBorder ||
                    debrisObjects[i].boundRect.Top > BottomOutBorder)
                {

                    debrisObjects[i].DieLeft();
                    debrisObjects.RemoveAt(i);
                    --i;
                }
            }
            for (i = 0; i < randomObjects.Count; i++)
            {
                if (randomObjects[i].boundRect.Right > Game1.Left &&
                    randomObjects[i].boundRect.Left < Game1.Right &&
                        randomObjects[i].boundRect.Bottom > Game1.Top &&
                    randomObjects[i].boundRect.Top < Game1.Bottom)
                    randomObjects[i].IsOnScreen = true;
                else
                    randomObjects[i].IsOnScreen = false;

                if (!randomObjects[i].IsAlive ||
                    randomObjects[i].boundRect.Right < LeftOutBorder ||
                    randomObjects[i].boundRect.Left > RightOutBorder ||
                    randomObjects[i].boundRect.Bottom < TopOutBorder ||
                    randomObjects[i].boundRect.Top > BottomOutBorder)
                {

                    randomObjects[i].DieLeft();
                    randomObjects.RemoveAt(i);
                    --i;
                }
            }
            for (i = 0; i < decorObjects.Count; i++)
            {
                if (decorObjects[i].boundRect.Right > Game1.Left &&
                    decorObjects[i].boundRect.Left < Game1.Right &&
                        decorObjects[i].boundRect.Bottom > Game1.Top &&
                    decorObjects[i].boundRect.Top < Game1.Bottom)
                    decorObjects[i].IsOnScreen = true;
                else
                    decorObjects[i].IsOnScreen = false;

                if (!decorObjects[i].IsAlive ||
                    decorObjects[i].boundRect.Right < LeftOutBorder ||
                    decorObjects[i].boundRect.Left > RightOutBorder ||
                    decorObjects[i].boundRect.Bottom < TopOutBorder ||
                    decorObjects[i].boundRect.Top > BottomOutBorder)
                {

                    decorObjects[i].DieLeft();
                    decorObjects.RemoveAt(i);
                    --i;
                }
            }
            // Geometry, background and decoration geometry lists are culled with the doubled
            // limits, as in Update.
            for (i = 0; i < geometries.Count; ++i)
            {
                if (geometries[i].BoundRectLeft.X + geometries[i].allRectWidth > Game1.Left &&
                    geometries[i].BoundRectLeft.Left < Game1.Right &&
                    geometries[i].BoundRectLeft.Bottom > Game1.Top &&
                    geometries[i].BoundRectLeft.Top < Game1.Bottom)
                {
                    geometries[i].IsOnScreen = true;
                    geometries[i].isUsed = true;
                }
                else
                    geometries[i].IsOnScreen = false;

                if (geometries[i].isUsed &&
                    (geometries[i].delete ||
                    geometries[i].BoundRectLeft.Right < LeftOutBorder * 2 ||
                        geometries[i].BoundRectLeft.Left > Game1.Width * 2 ||
                    geometries[i].BoundRectLeft.Bottom < TopOutBorder * 2f ||
                        geometries[i].BoundRectLeft.Top > Game1.Height * 2))
                {

                    geometries[i].DieLeft();
                    geometries.RemoveAt(i);
                    --i;
                }
            }
            for (i = 0; i < backGeometries.Count; ++i)
            {
                if (backGeometries[i].BoundRectLeft.X + backGeometries[i].allRectWidth > Game1.Left &&
                    backGeometries[i].BoundRectLeft.Left < Game1.Right &&
                    backGeometries[i].BoundRectLeft.Bottom > Game1.Top &&
                    backGeometries[i].BoundRectLeft.Top < Game1.Bottom)
                {
                    backGeometries[i].IsOnScreen = true;
                    backGeometries[i].isUsed = true;
                }
                else
                    backGeometries[i].IsOnScreen = false;

                if (backGeometries[i].isUsed &&
                    (backGeometries[i].delete ||
                    backGeometries[i].BoundRectLeft.Right < LeftOutBorder * 2 ||
                    backGeometries[i].BoundRectLeft.Left > Game1.Width *2 ||
                    backGeometries[i].BoundRectLeft.Bottom < TopOutBorder * 2f ||
                    backGeometries[i].BoundRectLeft.Top > Game1.Height * 2))
                {

                    backGeometries[i].DieLeft();
                    backGeometries.RemoveAt(i);
                    --i;
                }
            }
            for (int j = 0; j < decorationGeometryAll.Count; j++)
            {
                for (i = 0; i < decorationGeometryAll[j].Count; ++i)
                {
                    if (decorationGeometryAll[j][i].BoundRectLeft.X + decorationGeometryAll[j][i].allRectWidth > Game1.Left &&
                        decorationGeometryAll[j][i].BoundRectLeft.Left < Game1.Right &&
                        decorationGeometryAll[j][i].BoundRectLeft.Bottom > Game1.Top &&
                        decorationGeometryAll[j][i].BoundRectLeft.Top < Game1.Bottom)
                    {
                        decorationGeometryAll[j][i].IsOnScreen = true;
                        decorationGeometryAll[j][i].isUsed = true;
                    }
                    else
                        decorationGeometryAll[j][i].IsOnScreen = false;

                    if (decorationGeometryAll[j][i].isUsed &&
                        (decorationGeometryAll[j][i].delete ||
                        decorationGeometryAll[j][i].BoundRectLeft.Right < LeftOutBorder * 2 ||
                        decorationGeometryAll[j][i].BoundRectLeft.Left > Game1.Width * 2 ||
                        decorationGeometryAll[j][i].BoundRectLeft.Bottom < TopOutBorder * 2f ||
                        decorationGeometryAll[j][i].BoundRectLeft.Top > Game1.Height * 2))
                    {

                        decorationGeometryAll[j][i].DieLeft();
                        decorationGeometryAll[j].RemoveAt(i);
                        --i;
                    }
                }
            }
            // Clears the Delay hold once no live enemies remain, as Update does.
            if (enemies.Count == 0)
                isDelay = false;
        }

        /// <summary>
        /// Draws live objects back to front. Enemies are grouped by drawLevel from 3 down to 0, so
        /// lower levels come later. Effect layers from Game1.effectManager are interleaved between
        /// the groups. Enemies with a drawLevel outside 0 to 3 are never drawn.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Player player)
        {
            // The full layer set is used when the shop is exiting or starting. Otherwise a reduced
            // set without drawLevel 3, the interface, towers or bonuses is drawn.
            if (ShopScene.isExit || ShopScene.isStart())
            {
                // Effect layers drawn first end up beneath every object.
                Game1.effectManager.DrawAlpha0(spriteBatch);
                Game1.effectManager.DrawAdd0(spriteBatch);

                // drawLevel 3 enemies are drawn under the geometry.
                for (i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i].drawLevel == 3)
                        enemies[i].Draw(spriteBatch);
                }
                for (i = 0; i < geometries.Count; i++)
                {
                    geometries[i].Draw(spriteBatch);
                }
                for (i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i].drawLevel == 2)
                        enemies[i].Draw(spriteBatch);
                }
                // The interface is drawn between drawLevel 2 and the randomObjects layer.
                Game1.interFaceManager.Draw();
                Game1.effectManager.DrawAlpha1(spriteBatch);

                for (i = 0; i < randomObjects.Count; i++)
                {
                    randomObjects[i].Draw(spriteBatch);
                }
                for (i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i].drawLevel == 1)
                        enemies[i].Draw(spriteBatch);

                }
                // Towers are skipped when no player is passed.
                if(player!=null)
                player.DrawTowers(spriteBatch);
                Game1.effectManager.DrawAlpha2(spriteBatch);
                Game1.effectManager.DrawAdd2(spriteBatch);
                Game1.effectManager.DrawAdd100(spriteBatch);
                Game1.effectManager.DrawAlpha3(spriteBatch);

                // Bonuses are drawn just below drawLevel 0 enemies, the topmost group.
                BonusManager.Draw();
                for (i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i].drawLevel == 0)
                        enemies[i].Draw(spriteBatch);
                }

            }
            else
            {


                // In this branch geometry is the bottom layer, and drawLevel 3 enemies are not
                // drawn at all.
                for (i = 0; i < geometries.Count; i++)
                {
                    geometries[i].Draw(spriteBatch);
                }
                Game1.effectManager.DrawAlpha1(spriteBatch);

                for (i = 0; i < randomObjects.Count; i++)
                {
                    randomObjects[i].Draw(spriteBatch);
                }
                for (i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i].drawLevel == 2)
                        enemies[i].Draw(spriteBatch);
                }
                for (i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i].drawLevel == 1)
                        enemies[i].Draw(spriteBatch);
                }
                Game1.effectManager.DrawAlpha2(spriteBatch);
                Game1.effectManager.DrawAdd2(spriteBatch);

                for (i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i].drawLevel == 0)
                        enemies[i].Draw(spriteBatch);
                }
                // The final effect layer goes over everything drawn here.
                Game1.effectManager.DrawAlha4Add4(spriteBatch);
            }
        }

        /// <summary>
        /// Reads enemy[1] as the spawn count, enemy[2] as the spawn time and enemy[3] as the delay
        /// flag. The delay flag is true only for the exact lowercase text "true". Size and speed
        /// are fixed.
        /// </summary>
        public void LoadInfoShip(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[1]);
            int _timeSpawnEnemy = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            bool _delay = false;
            if (enemy[3] == "true")
                _delay = true;
            loadedEnemies.Add(new InfoShip(_spawnCount, bulletManager, _textureSize, _speed, _timeSpawnEnemy, _delay));
        }
        /// <summary>
        /// Only enemy[2] is read. The last constructor argument is fixed at 0.
        /// </summary>
        public void LoadInfoSystemShip(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            loadedEnemies.Add(new InfoSystemShip(this, _textureSize, _speed, _spawnCount, 0));
        }

        /// <summary>
        /// enemy[2] is the spawn count, and enemy[3] and enemy[4] are the two timing limits.
        /// Convert.ToInt32 throws FormatException on text that is not numeric.
        /// </summary>
        public void LoadIShip(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            int _maxTimeMove = Convert.ToInt32(enemy[3]);
            int _maxTimeUp = Convert.ToInt32(enemy[4]);
            loadedEnemies.Add(new IShip(this, _textureSize, _speed, _spawnCount, _maxTimeMove, _maxTimeUp));
        }
        public void LoadDecor(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
        }
        /// <summary>
        /// The record is passed whole to FieldCreatorShip, which reads its own fields. Delay is
        /// always false.
        /// </summary>
        public void LoadFieldCreator(string[] enemy) {
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            bool _delay=false;
            int _spawnCount = Convert.ToInt32(enemy[2]);
            loadedEnemies.Add(new FieldCreatorShip(bulletManager, _textureSize, _speed, _spawnCount, _delay, enemy));
           
        }
        /// <summary>
        /// Queues a GeometryShip on the geometry queue and then caches the head's wait. The head is
        /// the first queued entry, not necessarily the one just added.
        /// </summary>
        public void LoadGeometryShip(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            bool _delay = false;
            loadedGeometries.Add(new GeometryShip(this, bulletManager, _textureSize, _speed, _spawnCount, _delay, enemy));
            timeSpawng = loadedGeometries[0].TimeSpawn;
        }
        /// <summary>
        /// The same record as LoadGeometryShip, but the ship is queued on the enemy queue, so it
        /// follows the enemy timer.
        /// </summary>
        public void LoadGeometryShipEnemyList(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            bool _delay = false;
            loadedEnemies.Add(new GeometryShip(this, bulletManager, _textureSize, _speed, _spawnCount, _delay, enemy));
            timeSpawng = loadedEnemies[0].TimeSpawn;
        }
        /// <summary>
        /// enemy[2] is parsed, so it must be numeric, but the ship receives 0 as its spawn count.
        /// </summary>
        public void LoadGeometryNShip(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            bool _delay = false;
            loadedGeometries.Add(new GeometryNShip(this, bulletManager, _textureSize, _speed, 0, _delay, enemy));
            timeSpawng = loadedGeometries[0].TimeSpawn;
        }
        /// <summary>
        /// A tower entry goes on the geometry queue with a spawn count of 0. This method does not
        /// refresh timeSpawng.
        /// </summary>
        public void LoadGeometryTower(string[] enemy)
        {
            int _spawnCount = 0;
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            bool _delay = false;
            loadedGeometries.Add(new GeometryTowerCreate(this, bulletManager, _textureSize, _speed, _spawnCount, _delay, enemy));
        }
        /// <summary>
        /// enemy[1] to enemy[3] must be integers. A fifth field equal to "Pause" sets the pause
        /// flag, and a shorter record leaves it false.
        /// </summary>
        public void LoadAdditionalSpeed(string[] enemy) {
            bool Pause=false;
            if (enemy.Length > 4) {
                if (enemy[4] == "Pause")
                    Pause = true;
            }
            loadedEnemies.Add(new AdditionalOffsetShip(Convert.ToInt32(enemy[1]), Convert.ToInt32(enemy[2]),Convert.ToInt32(enemy[3]), Pause));
        }
        /// <summary>
        /// Layout: enemy[2] is the prop name, enemy[3] the spawn count, enemy[5] and enemy[6] the
        /// size, and enemy[7] and enemy[8] the speed. A name not listed below queues nothing.
        /// </summary>
        public void LoadGeometryProps(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[3]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[7]), Convert.ToInt32(enemy[8]));
            switch (enemy[2])
            {
                case "RobotDecBoard":
                    loadedGeometries.Add(new RobotDecBoard(_speed, _textureSize, _spawnCount));
                    break;
                case "RobotDecGenerator":
                    loadedGeometries.Add(new RobotDecGenerator(_speed, _textureSize, _spawnCount));
                    break;
                case "RobotDecGeneratorBig":
                    loadedGeometries.Add(new RobotDecGeneratorBig(_speed, _textureSize, _spawnCount));
                    break;
                case "RobotDecAntenna":
                    loadedGeometries.Add(new RobotDecAntenna(_speed, _textureSize, _spawnCount));
                    break;
                case "RobotDecPlata":
                    loadedGeometries.Add(new RobotDecPlata(_speed, _textureSize, _spawnCount));
                    break;
            }
        }
        /// <summary>
        /// Layout shared by every code: enemy[2] is the code, enemy[3] the spawn count, enemy[4]
        /// and enemy[5] the size, and enemy[6] and enemy[7] the speed. Fields from enemy[8] onward
        /// depend on the code. An unknown code queues nothing.
        /// </summary>
        public void LoadGeometryMines(string[] enemy)
        {
            byte rotate;
            int _spawnCount = Convert.ToInt32(enemy[3]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[4]), Convert.ToInt32(enemy[5]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[6]), Convert.ToInt32(enemy[7]));
            int _forceRadius;
            byte _timeEmitPrepare, _timeEmitAfter;
            switch (enemy[2])
            {
                // Flame cannons multiply enemy[12], enemy[10] and enemy[11] by 100, so a field of
                // "5" becomes 500. The size vector is passed through
                // Utlities.Helper.LevelPositionFix first.
                case "FE":
    
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotCannonFlame(bulletManager, Utlities.Helper.LevelPositionFix(_textureSize), _speed, false, 0,
                        Convert.ToInt32(enemy[12]) * 100, Convert.ToInt32(enemy[10]) * 100, Convert.ToInt32(enemy[11]) * 100,
                        Convert.ToInt32(enemy[8]), Convert.ToInt32(enemy[9])
                        , Convert.ToInt32(enemy[13])));
                    break;
                // FQ, FW and FR read the same fields as FE and differ only in the cannon class
                // they build.
                case "FQ":
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotCannonFlameFlipXY(bulletManager, Utlities.Helper.LevelPositionFix(_textureSize), _speed, false, 0,
                        Convert.ToInt32(enemy[12]) * 100, Convert.ToInt32(enemy[10]) * 100, Convert.ToInt32(enemy[11]) * 100,
                        Convert.ToInt32(enemy[8]), Convert.ToInt32(enemy[9])
                        , Convert.ToInt32(enemy[13])));
                    break;
                case "FW":
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotCannonFlameFlipX(bulletManager, Utlities.Helper.LevelPositionFix(_textureSize), _speed, false, 0,
                        Convert.ToInt32(enemy[12]) * 100, Convert.ToInt32(enemy[10]) * 100, Convert.ToInt32(enemy[11]) * 100,
                        Convert.ToInt32(enemy[8]), Convert.ToInt32(enemy[9])
                        , Convert.ToInt32(enemy[13])));
                    break;
                case "FR":
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotCannonFlameFlip(bulletManager, Utlities.Helper.LevelPositionFix(_textureSize), _speed, false, 0,
                        Convert.ToInt32(enemy[12]) * 100, Convert.ToInt32(enemy[10]) * 100, Convert.ToInt32(enemy[11]) * 100,
                        Convert.ToInt32(enemy[8]), Convert.ToInt32(enemy[9])
                        , Convert.ToInt32(enemy[13])));
                    break;
                // The (byte) cast keeps only the low 8 bits in the default unchecked context. For
                // example, 300 becomes 44.
                case "GW":
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotActiveGenerator(bulletManager, Utlities.Helper.LevelPositionFix(_textureSize), _speed, false,
                      (byte)Convert.ToInt32(enemy[8]), Convert.ToInt32( enemy[12])*100, Convert.ToInt32( enemy[10])*100, Convert.ToInt32( enemy[11])*100));
                    break;
                case "GQ":
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotActiveGeneratorFlip(bulletManager, Utlities.Helper.LevelPositionFix(_textureSize), _speed, false,
                      (byte)Convert.ToInt32(enemy[8]), Convert.ToInt32(enemy[12])*100, Convert.ToInt32(enemy[10])*100, Convert.ToInt32(enemy[11])*100));
                    break;
                case "RMD":
                    // Convert.ToByte throws OverflowException for values above 255 or below 0.
                    rotate = Convert.ToByte(enemy[8]);
                    loadedGeometries.Add(new RobotMineDmg(bulletManager, _textureSize, _speed, _spawnCount, false, rotate));
                    break;
                case "RME":
                    rotate = Convert.ToByte(enemy[8]);
                    loadedGeometries.Add(new RobotMineEmp(bulletManager, _textureSize, _speed, _spawnCount, false, rotate));
                    break;
                // RCL and RC build the same laser, with enemy[8] to enemy[11] as numeric
                // arguments.
                case "RCL":
                case "RC":
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotCircleLaser(bulletManager, _textureSize, _speed, _spawnCount, false, Convert.ToInt32(enemy[8]), 0,
                        Convert.ToInt32(enemy[9]), Convert.ToInt32(enemy[10]), Convert.ToInt32(enemy[11])));
                    break;
                // All three mirror-laser codes build the same object. enemy[9] is cast to a byte.
                case "RML":
                case "RMLU":
                case "RMLN":
                    _forceRadius = Convert.ToInt32(enemy[8]);
                    loadedGeometries.Add(new RobotMirrorLaser(bulletManager, _textureSize, _speed, _spawnCount, false, Convert.ToInt32(enemy[8]),
                        (byte)Convert.ToInt32(enemy[9])));
                    break;
                // The small mines read only the common fields.
                case "RMDS":
                    loadedGeometries.Add(new RobotMineDmgSmall(_textureSize, _speed, _spawnCount));
                    break;
                case "RMES":
                    loadedGeometries.Add(new RobotMineEmpSmall(_textureSize, _speed, _spawnCount));
                    break;
                // Droid codes read three byte fields, enemy[8] to enemy[10]. All three must fit in
                // a byte, because each is converted before the droid is built.
                case "DS":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);
                    
                   

                    rotate = Convert.ToByte(enemy[10]);
                    // DroidS receives this manager and only the first byte field. The other two
                    // arguments are 0.
                    loadedGeometries.Add(new DroidS(this, _textureSize, _speed, _spawnCount, false, _timeEmitAfter, 0, 0));
                    break;
                case "DA":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);



                    rotate = Convert.ToByte(enemy[10]);
                    loadedGeometries.Add(new DroidA(bulletManager, _textureSize, _speed, _spawnCount, false, _timeEmitAfter, _timeEmitPrepare, rotate));
                    break;
                case "DB":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);

             

                    rotate = Convert.ToByte(enemy[10]);
                    loadedGeometries.Add(new DroidB(bulletManager, _textureSize, _speed, _spawnCount, false, _timeEmitAfter, _timeEmitPrepare, rotate));
                    break;
                case "DC":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);



                    rotate = Convert.ToByte(enemy[10]);
                    // DroidC receives only the first byte field.
                    loadedGeometries.Add(new DroidC(bulletManager, _textureSize, _speed, _spawnCount, false, _timeEmitAfter));
                    break;
                case "DD":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);

                   

                    rotate = Convert.ToByte(enemy[10]);
                    loadedGeometries.Add(new DroidD(bulletManager, _textureSize, _speed, _spawnCount, false, _timeEmitAfter, _timeEmitPrepare, rotate));
                    break;
                case "DE":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);

                    

                    rotate = Convert.ToByte(enemy[10]);
                    loadedGeometries.Add(new DroidE(bulletManager, _textureSize, _speed, _spawnCount, false, _timeEmitAfter, _timeEmitPrepare, rotate));
                    break;
                case "DF":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);

                   

                    rotate = Convert.ToByte(enemy[10]);
                    loadedGeometries.Add(new DroidF(bulletManager, _textureSize, _speed, _spawnCount, false, _timeEmitAfter, _timeEmitPrepare, rotate));
                    break;
                case "DG":
                    _timeEmitAfter = Convert.ToByte(enemy[8]);
                    _timeEmitPrepare = Convert.ToByte(enemy[9]);



                    rotate = Convert.ToByte(enemy[10]);
                    loadedGeometries.Add(new DroidG(bulletManager, _textureSize, _speed, _spawnCount, false, _timeEmitAfter, _timeEmitPrepare, rotate));
                    break;
                   
            }
        }
        /// <summary>
        /// Dispatches on the type name in enemy[1]. The matching loader appends to loadedEnemies,
        /// and then the head's wait is cached. Matching is exact and case-sensitive, and a name not
        /// listed here adds nothing.
        /// </summary>
        public void LoadEnemy(string[] enemy)
        {
            switch (enemy[1])
            {
                case "Merilo" :
                    Merilo(enemy);
                    break;
                case "SfxShip":
                    LoadSfxShip(enemy);
                    break;
                case "SfxAlarmShip":
                    LoadSfxLoopShip(enemy);
                    break;
                case "HumanBPA":
                    LoadHumanBPA(enemy);
                    break;
                case "HumanST":
                    LoadHumanStealth(enemy);
                    break;
                case "RobotUFO":
                    LoadRobotUFO(enemy);
                    break;
                case "RobotUFOC":
                    LoadRobotUFOCircle(enemy);
                    break;
                case "GroupEndShip":
                    LoadGroupEndShip(enemy);
                    break;
                case "IShip":
                    LoadIShip(enemy);
                    break;
                case"RepairDroid":
                    LoadRepairDroid(enemy);
                    break;
                case "HumanSaw":
                    LoadHumanSaw(enemy);
                    break;
                case "HumanCrab":
                    LoadHumanHandCrab(enemy);
                    break;
                case "HumanBonus":
                    LoadHumanBonus(enemy);
                    break;
                case "HumanMLRS":
                    LoadHumanMLRS(enemy);
                    break;
                case "HumanHeavyTank":
                    LoadHumanHeavyTank(enemy);
                    break;
                case "HumanMainTank":
                    LoadHumanMainTank(enemy);
                    break;
                case "HumanBoat":
                    LoadHumanBoat(enemy);
                    break;
                case "HumanBTR":
                    LoadHumanBTR(enemy);
                    break;
                case "HumanCar":
                    LoadHumanCar(enemy);
                    break;
                case "Traffic":
                    LoadTrafficShip(enemy);
                    break;
                case "HumanBB":
                    LoadHumanBigBoard(enemy);
                    break;
                case "PoliceDroid":
                    LoadHumanPoliceDroid(enemy);
                    break;
                case"PoliceMoto":
                    LoadHumanPoliceMoto(enemy);
                    break;
                case "PoliceCar":
                    LoadHumanPoliceCar(enemy);
                    break;
                case "PoliceSwat":
                    LoadHumanPoliceSwat(enemy);
                    break;
                case "ChangeTrack":
                    ChangeTrack(enemy);
                    break;
                case "RobotBonus":
                    LoadRobotBonus(enemy);
                    break;
                case "RobotSucker":
                    LoadRobotSucker(enemy);
                    break;
                case "RobotFreezer":
                    LoadRobotFreezer(enemy);
                    break;
                case "RobotDestroyer":
                    LoadRobotDestroyer(enemy);
                    break;
                case "RobotCooler":
                    LoadRobotCooler(enemy);
                    break;
                case "RobotCoolerBoss":
                    LoadRobotCoolerBoss(enemy);
                    break;
                case "RobotBaseBoss":
                    LoadRobotBaseBoss(enemy);
                    break;
                case "RobotCruiser":
                    LoadRobotCruiser(enemy);
                    break;
                case "RobotAtom":
                    LoadRobotAtom(enemy);
                    break;
                case "RobotFireLaser":
                    LoadRobotFireLaser(enemy);
                    break;
                case "RobotCircleLaser":
                    LoadRobotCircleLaser(enemy);
                    break;
                case "RobotMirrorLaser":
                    LoadRobotMirrorLaser(enemy);
                    break;
                case "DroidA":
                    LoadDroidA(enemy);
                    break;
                case "DroidB":
                    LoadDroidB(enemy);
                    break;
                case "DroidC":
                    LoadDroidC(enemy);
                    break;
                case "DroidD":
                    LoadDroidD(enemy);
                    break;
                case "DroidE":
                    LoadDroidE(enemy);
                    break;
                case "DroidG":
                    LoadDroidG(enemy);
                    break;
                case "DroidF":
                    LoadDroidF(enemy);
                    break;
                case "DroidS":
                    LoadDroidS(enemy);
                    break;
                case "RobotMineDmg":
                    LoadRobotMineDmg(enemy);
                    break;
                case "RobotMineEmp":
                    LoadRobotMineEmp(enemy);
                    break;
                case "RobotBaseA":
                    LoadRobotBaseA(enemy);
                    break;
                case "RobotBaseB":
                    LoadRobotBaseB(enemy);
                    break;
                case "EvadeA":
                    LoadEvadeA(enemy);
                    break;
                case "PartShip":
                    LoadPartShip(enemy);
                    break;
                case "GroupShip":
                    LoadGroupShip(enemy);
                    break;
                case "MeteorSpawnerB":
                    LoadMeteorSpawnerB(enemy);
                    break;
                case "MeteorSpawner":
                    LoadMeteorSpawner(enemy);
                    break;

            }
            // This reads index 0, not the new entry, so the wait of whatever sits first in the
            // queue drives the enemy timer. If the queue is still empty, this throws
            // ArgumentOutOfRangeException.
            timeSpawn = loadedEnemies[0].TimeSpawn;
        }

        /// <summary>
        /// Sound entries use a fixed size vector and zero speed. enemy[3] is the integer type.
        /// </summary>
        private void LoadSfxShip(string[] enemy) {
            Vector2 _textureSize = new Vector2(1500, -500);
            Vector2 _speed = new Vector2(0, 0);
            int _spawnCount = Convert.ToInt32(enemy[2]);
            int type = Convert.ToInt32(enemy[3]);
            loadedEnemies.Add(new SfxShip(_textureSize, _speed, _spawnCount, false,type));
        }
        private void LoadSfxLoopShip(string[] enemy) {
            Vector2 _textureSize = new Vector2(1500, -500);
            Vector2 _speed = new Vector2(0, 0);
            int _spawnCount = Convert.ToInt32(enemy[2]);
            int type = Convert.ToInt32(enemy[3]);
            loadedEnemies.Add(new SfxLoopShip(_textureSize, _speed, _spawnCount, false, type));
        }
        /// <summary>
        /// The common enemy layout starts here: enemy[2] is the spawn count, enemy[3] and enemy[4]
        /// the size, and enemy[5] and enemy[6] the speed. Type bytes follow in enemy[7] and
        /// enemy[8].
        /// </summary>
        private void LoadHumanStealth(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            byte type2 = Convert.ToByte(enemy[8]);
            loadedEnemies.Add(new HumanStealth(bulletManager, _textureSize, _speed, _spawnCount,false, type,type2));
        }
        /// <summary>
        /// The HumanBPA record builds a HumanFlyDroid, with enemy[7] as its color byte.
        /// </summary>
        private void LoadHumanBPA(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte enemyColor = Convert.ToByte(enemy[7]);
            byte type2 = Convert.ToByte(enemy[8]);
            loadedEnemies.Add(new HumanFlyDroid(bulletManager, _textureSize, _speed, _spawnCount, enemyColor,type2));
        }
        /// <summary>
        /// enemy[3] and enemy[4] give a position, enemy[5] a rotation offset, enemy[6] a byte
        /// distance, enemy[7] and enemy[8] an attack point, and enemy[9] and enemy[10] attack
        /// timings.
        /// </summary>
        private void LoadRobotUFOCircle(string[] enemy) {
            Vector2 _textureSize = new Vector2(1500, -500);
            Vector2 _speed = new Vector2(0, 0);
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _pos = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            int _rotationOffset = Convert.ToInt32(enemy[5]);
            byte distance = Convert.ToByte(enemy[6]);
            Vector2 _attackpos = new Vector2(Convert.ToInt32(enemy[7]), Convert.ToInt32(enemy[8]));
            int maxTimeAttack = Convert.ToInt32(enemy[9]); ;
            int timeAttack = Convert.ToInt32(enemy[10]);
            loadedEnemies.Add(new RobotProfileUFOCircle(_textureSize, _speed, _spawnCount, _pos, _rotationOffset, distance,_attackpos, maxTimeAttack, timeAttack));
        }
        /// <summary>
        /// The longest record here, read through enemy[16]. A shorter array throws
        /// IndexOutOfRangeException while parsing, before anything is queued.
        /// </summary>
        private void LoadRobotUFO(string[] enemy)
        {
            Vector2 _textureSize = new Vector2(1500, -500);
            Vector2 _speed = new Vector2(0, 0);
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _pos = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            int _rotationOffset = Convert.ToInt32(enemy[5]);
            byte distance = Convert.ToByte(enemy[6]);
            int attackX = Convert.ToInt32(enemy[7]);
            int attackY = Convert.ToInt32(enemy[8]);
            int maxTimeAttack = Convert.ToInt32(enemy[9]); ;
            int timeAttack = Convert.ToInt32(enemy[10]);

            int SpeedX = Convert.ToInt32(enemy[11]);
            int SpeedY = Convert.ToInt32(enemy[12]);

            int returnX = Convert.ToInt32(enemy[13]);
            int returnY = Convert.ToInt32(enemy[14]);
            int returnTime = Convert.ToInt32(enemy[15]);

            int fireSpeedY = Convert.ToInt32(enemy[16]);
            
            loadedEnemies.Add(new RobotProfileUFO(_textureSize, _speed, _pos, _spawnCount, _rotationOffset, distance, attackX, attackY, maxTimeAttack, timeAttack, SpeedX, SpeedY, returnX, returnY, returnTime, fireSpeedY));
        }
        /// <summary>
        /// enemy[3] is an integer value passed to the group end marker.
        /// </summary>
        private void LoadGroupEndShip(string[] enemy) {
            Vector2 _textureSize = new Vector2(1500, -300);
            Vector2 _speed = new Vector2(0, 0);

            bool _delay = false;
            int _spawnCount = Convert.ToInt32(enemy[2]);
            int value = Convert.ToInt32(enemy[3]);
            loadedEnemies.Add(new GroupEndShip(_textureSize, _speed, _spawnCount, _delay, value));
        }
        /// <summary>
        /// The spawn count is optional and comes from enemy[1]. It defaults to 0 when the record
        /// holds only its tag. The head's wait is cached afterwards.
        /// </summary>
        public void LoadCheckPointSheep(string[] enemy) {
            int _spawnCount = 0;
            if(enemy.Length > 1 )
                _spawnCount = Convert.ToInt32(enemy[1]);

            loadedEnemies.Add(new CheckPointSheep( _spawnCount));
            timeSpawn = loadedEnemies[0].TimeSpawn;
        }
        /// <summary>
        /// The same as LoadCheckPointSheep, but the checkpoint is marked with geom = true before it
        /// is queued.
        /// </summary>
        public void LoadCheckPointSheepG(string[] enemy)
        {
            int _spawnCount = 0;
            if (enemy.Length > 1)
                _spawnCount = Convert.ToInt32(enemy[1]);
            CheckPointSheep cip = new CheckPointSheep(_spawnCount);
            cip.geom=true;
            loadedEnemies.Add(cip);
            timeSpawn = loadedEnemies[0].TimeSpawn;
        }
        /// <summary>
        /// Decorations go on their own queue. Their wait is read from the decoration head, so timed
        /// starts counting against it.
        /// </summary>
        public void LoadDecorEnemy(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            loadedDecorations.Add(new DecorationShip(null, null, new Vector2(-500, -300), new Vector2(0, 0), _spawnCount, false, enemy));
            timeSpawnd = loadedDecorations[0].TimeSpawn;
        }
        /// <summary>
        /// enemy[7] and enemy[8] give a second position and enemy[9] a move time. Type 1 and type 2
        /// build different droids, and any other type queues nothing.
        /// </summary>
        private void LoadRepairDroid(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            Vector2 rpos = new Vector2(Convert.ToInt32(enemy[7]), Convert.ToInt32(enemy[8]));
            int _timemove = Convert.ToInt32(enemy[9]);
            byte type = Convert.ToByte(enemy[10]);
            if(type==1)
            loadedEnemies.Add(new HumanRepairDroid(bulletManager, _textureSize, _speed, rpos, _timemove, _spawnCount, type));
            else if(type==2)
            loadedEnemies.Add(new HumanRepairDroidTNT(bulletManager, _textureSize, _speed, rpos, _timemove, _spawnCount, type));
        }
        private void LoadHumanHandCrab(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);

      
                loadedEnemies.Add(new HumanHandCrab(bulletManager, _textureSize, _speed, _spawnCount, type));
        }
        private void LoadHumanSaw(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            int timeDown = Convert.ToInt32(enemy[8]);

   
                loadedEnemies.Add(new HumanMagnetSaw(_textureSize, _speed, _spawnCount, type,timeDown));
        }
        /// <summary>
        /// Type 0 and type 1 pick between two vehicles, and other types queue nothing. enemy[8]
        /// must exist, because it is read for the delay flag.
        /// </summary>
        private void LoadHumanBTR(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            bool _delay = false;
            if (enemy[8] == "true")
                _delay = true;
            if (type == 0)
                loadedEnemies.Add(new HumanArmyBTRA(bulletManager, _textureSize, _speed, _spawnCount, _delay));
            else if (type == 1)
                loadedEnemies.Add(new HumanArmyBTRB(bulletManager, _textureSize, _speed, _spawnCount, _delay));
            
        }
        /// <summary>
        /// Only type 0 queues a tank. Every other type still parses but adds nothing.
        /// </summary>
        private void LoadHumanMainTank(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            bool _delay = false;
            if (enemy[8] == "true")
                _delay = true;
            if (type == 0)
                loadedEnemies.Add(new HumanArmyMainTank(bulletManager, _textureSize, _speed, _spawnCount, _delay));
        
        }
        /// <summary>
        /// Delay comes from enemy[7]. The last three constructor arguments are fixed at 0.
        /// </summary>
        private void Merilo(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            
                loadedEnemies.Add(new Merilo(bulletManager, _textureSize, _speed, _spawnCount, _delay, 0,0,0));
            
        }
        private void LoadHumanMLRS(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            
                loadedEnemies.Add(new HumanArmyMLRS(bulletManager, _textureSize, _speed,_spawnCount,_delay));

        }
        /// <summary>
        /// Type 0 and type 1 select one of two heavy tanks, and other types queue nothing.
        /// </summary>
        private void LoadHumanHeavyTank(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            bool _delay = false;
            if (enemy[8] == "true")
                _delay = true;
            if (type == 0)
                loadedEnemies.Add(new HumanArmyHeavyTank(bulletManager, _textureSize, _speed,_spawnCount,_delay));
            else if (type == 1)
                loadedEnemies.Add(new HumanArmyHeavyTankB(bulletManager, _textureSize, _speed, _spawnCount, _delay));

        }
        /// <summary>
        /// enemy[7] is passed to the boat as a byte type.
        /// </summary>
        private void LoadHumanBoat(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            loadedEnemies.Add(new HumanArmyBoat(bulletManager, _textureSize, _speed, _spawnCount, type));
        }
        
        /// <summary>
        /// The spawner receives this manager, so it can reach the manager's lists. Delay is always
        /// false.
        /// </summary>
        private void LoadMeteorSpawner(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
             loadedEnemies.Add(new MeteorSpawner(this, _textureSize, _speed, _spawnCount, false));
        }
        /// <summary>
        /// Like LoadMeteorSpawner, plus a color byte in enemy[7].
        /// </summary>
        private void LoadMeteorSpawnerB(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte colorType= Convert.ToByte(enemy[7]);
            loadedEnemies.Add(new MeteorSpawnerB(this, _textureSize, _speed, _spawnCount, false,colorType));
           
        
        }
        /// <summary>
        /// enemy[7] selects the car. enemy[8] must parse as a byte even though only type 0 uses it.
        /// Types other than 0 to 2 queue nothing.
        /// </summary>
        private void LoadHumanCar(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            int type = Convert.ToInt32(enemy[7]);
            byte colorType = Convert.ToByte(enemy[8]);
            switch (type) {
                case 0:
                    loadedEnemies.Add(new HumanCarSport(_textureSize, _speed, _spawnCount,colorType));
                    break;
                case 1:
                    loadedEnemies.Add(new HumanCarTruckMed(_textureSize, _speed, _spawnCount));
                    break;
                case 2:
                    loadedEnemies.Add(new HumanCarTruckTank(_textureSize, _speed, _spawnCount));
                    break;
            }
        }
        /// <summary>
        /// The record is passed whole to TrafficShip. Size and speed are fixed.
        /// </summary>
        private void LoadTrafficShip(string[] enemy)
        {
            Vector2 _textureSize = new Vector2(1380, 300);
            Vector2 _speed = new Vector2(-1000, 0);
            bool _delay = false;
            int _spawnCount = Convert.ToInt32(enemy[2]);
            loadedEnemies.Add(new TrafficShip(_textureSize, _speed, _spawnCount, _delay, enemy));
        }
        private void LoadHumanBigBoard(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            loadedEnemies.Add(new HumanBigBoard( _textureSize, _speed, _spawnCount, type));

        }
        /// <summary>
        /// enemy[7] and enemy[8] give a second speed. enemy[9] is parsed as an integer and stored
        /// as a float.
        /// </summary>
        private void LoadHumanPoliceDroid(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            Vector2 _pspeed = new Vector2(Convert.ToInt32(enemy[7]), Convert.ToInt32(enemy[8]));
            float _timeflyAway = Convert.ToInt32(enemy[9]);
            byte type = Convert.ToByte(enemy[10]);

            loadedEnemies.Add(new HumanPoliceDroid(bulletManager, _textureSize, _speed, _pspeed, _timeflyAway, _spawnCount, type));

        }
        private void LoadHumanPoliceMoto(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);

            loadedEnemies.Add(new HumanPoliceMoto(bulletManager, _textureSize, _speed, _spawnCount, type));

        }
        /// <summary>
        /// enemy[8] equal to "true" selects the flipped car. Any other text selects the normal one.
        /// </summary>
        private void LoadHumanPoliceCar(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            if (enemy[8] == "true")
                loadedEnemies.Add(new HumanPoliceCarFlip(bulletManager, _textureSize, _speed, _spawnCount, type));
            else
                loadedEnemies.Add(new HumanPoliceCar(bulletManager, _textureSize, _speed, _spawnCount, type));

        }
        /// <summary>
        /// The flipped and normal SWAT units both receive this manager. The choice again depends on
        /// enemy[8] being exactly "true".
        /// </summary>
        private void LoadHumanPoliceSwat(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            byte type = Convert.ToByte(enemy[7]);
            if(enemy[8]=="true")
            loadedEnemies.Add(new HumanPoliceSwatFlip(this,bulletManager, _textureSize, _speed, _spawnCount, type));
            else
            loadedEnemies.Add(new HumanPoliceSwat(this,bulletManager, _textureSize, _speed, _spawnCount, type));

        }
        /// <summary>
        /// Here delay is read from enemy[7] and the type byte from enemy[8], the reverse order of
        /// the robot loaders that follow.
        /// </summary>
        private void LoadHumanBonus(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte type = Convert.ToByte(enemy[8]);
          loadedEnemies.Add(new HumanBonus(bulletManager, _textureSize, _speed, _spawnCount, _delay,type));
        }
        private void LoadRobotBonus(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
           // enemy[8] names the bonus. Any text other than the four listed leaves the type as
           // None.
           Game1.BonusType type = Game1.BonusType.None;
            if (enemy[8] == "medkit")
                type = Game1.BonusType.MedKit;
            else if (enemy[8] == "ammokit")
                type = Game1.BonusType.AmmoKit;
            else if (enemy[8] == "energykit")
                type = Game1.BonusType.EnergyKit;
            else if (enemy[8] == "ammo")
                type = Game1.BonusType.AmmoBonusSmall;
            loadedEnemies.Add(new RobotBonus(bulletManager, _textureSize, _speed, _spawnCount, _delay, type));
        }

        private void LoadRobotSucker(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;

            loadedEnemies.Add(new RobotSucker(bulletManager, _textureSize, _speed, _spawnCount, _delay));
        }
        private void LoadRobotFreezer(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte type = Convert.ToByte(enemy[8]);
            loadedEnemies.Add(new RobotFreezer(bulletManager, _textureSize, _speed, _spawnCount, _delay,type));
        }
        
        /// <summary>
        /// enemy[3] is the track and enemy[4] an integer delay, both passed to a SoundShip.
        /// </summary>
        private void ChangeTrack(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            int track = Convert.ToInt32(enemy[3]);
            int delay = Convert.ToInt32(enemy[4]);
            loadedEnemies.Add(new SoundShip(_spawnCount,track,delay));
        }
        /// <summary>
        /// The destroyer receives this manager and an integer type from enemy[8].
        /// </summary>
        private void LoadRobotDestroyer(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int type = Convert.ToInt32(enemy[8]);
            loadedEnemies.Add(new RobotDestroyer(this, bulletManager, _textureSize, _speed,_spawnCount, _delay,type));
        }
        
        /// <summary>
        /// enemy[9] equal to "true" sets the check flag. enemy[9] must be present.
        /// </summary>
        private void LoadRobotCooler(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int type = Convert.ToInt32(enemy[8]);
            bool check = false;
            if (enemy[9] == "true") {
                check = true;
            }
            loadedEnemies.Add(new RobotCooler(this,bulletManager, _textureSize, _speed,_spawnCount, _delay, type, check));
        }
        

        private void LoadRobotCoolerBoss(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int type = Convert.ToInt32(enemy[8]);
            bool check = false;
            if (enemy[9] == "true") {
                check = true;
            }
            loadedEnemies.Add(new RobotCoolerBoss(this, bulletManager, _textureSize, _speed, _spawnCount, _delay,type,check));
           }
        /// <summary>
        /// Only the common fields are read. The boss receives this manager.
        /// </summary>
        private void LoadRobotBaseBoss(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            
            loadedEnemies.Add(new RobotBaseBoss(this,bulletManager, _textureSize, _speed, _spawnCount));
        }
        private void LoadRobotCruiser(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;

            loadedEnemies.Add(new RobotCruiser(this, bulletManager, _textureSize, _speed, _spawnCount, _delay));
        }
        /// <summary>
        /// enemy[8] is an integer type, enemy[9] a weapon byte, and enemy[10] the check flag.
        /// </summary>
        private void LoadRobotAtom(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int type = Convert.ToInt32(enemy[8]);
            byte weaponType= Convert.ToByte(enemy[9]);
            bool check = false;
            if (enemy[10] == "true") {
                check = true;
            }

            loadedEnemies.Add(new RobotAtom(bulletManager, _textureSize, _speed, _spawnCount, _delay, type, weaponType,check));
        }
        private void LoadRobotFireLaser(string[] enemy)
        {

            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int type = Convert.ToInt32(enemy[8]);
            loadedEnemies.Add(new RobotFireLaser(bulletManager, _textureSize, _speed, _spawnCount, _delay,type));
        }
        private void LoadRobotCircleLaser(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int forceRadius = Convert.ToInt32(enemy[8]);
            byte rotate = Convert.ToByte(enemy[9]);
        }
        /// <summary>
        /// enemy[8] is the force radius and enemy[9] a rotate byte.
        /// </summary>
        private void LoadRobotMirrorLaser(string[] enemy)
        {

            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int forceRadius = Convert.ToInt32(enemy[8]);
            byte rotate = Convert.ToByte(enemy[9]);
            loadedEnemies.Add(new RobotMirrorLaser(bulletManager, _textureSize, _speed, _spawnCount, _delay, forceRadius, rotate));

        }
        /// <summary>
        /// The droid loaders share a layout: the common fields, delay in enemy[7], and the
        /// emit-after, emit-prepare and rotate bytes in enemy[8] to enemy[10].
        /// </summary>
        private void LoadDroidA(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            byte _timeEmitPrepare = Convert.ToByte(enemy[9]);
            byte rotate = Convert.ToByte(enemy[10]);
            loadedEnemies.Add(new DroidA(bulletManager, _textureSize, _speed,_spawnCount, _delay, _timeEmitAfter, _timeEmitPrepare, rotate));
        }
        private void LoadDroidB(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            byte _timeEmitPrepare = Convert.ToByte(enemy[9]);
            byte rotate = Convert.ToByte(enemy[10]);
            loadedEnemies.Add(new DroidB(bulletManager, _textureSize, _speed,_spawnCount, _delay, _timeEmitAfter, _timeEmitPrepare, rotate));
        }
        /// <summary>
        /// DroidC reads only the emit-after byte from enemy[8].
        /// </summary>
        private void LoadDroidC(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            loadedEnemies.Add(new DroidC(bulletManager, _textureSize, _speed, _spawnCount, _delay, _timeEmitAfter));
        }
        private void LoadDroidD(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            byte _timeEmitPrepare = Convert.ToByte(enemy[9]);
            byte rotate = Convert.ToByte(enemy[10]);
            loadedEnemies.Add(new DroidD(bulletManager, _textureSize, _speed,_spawnCount, _delay, _timeEmitAfter, _timeEmitPrepare, rotate));
        }
        private void LoadDroidE(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            byte _timeEmitPrepare = Convert.ToByte(enemy[9]);
            byte rotate = Convert.ToByte(enemy[10]);
            loadedEnemies.Add(new DroidE(bulletManager, _textureSize, _speed, _spawnCount, _delay, _timeEmitAfter, _timeEmitPrepare, rotate));
        }
        private void LoadDroidG(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            byte _timeEmitPrepare = Convert.ToByte(enemy[9]);
            byte rotate = Convert.ToByte(enemy[10]);
            loadedEnemies.Add(new DroidG(bulletManager, _textureSize, _speed, _spawnCount, _delay, _timeEmitAfter, _timeEmitPrepare, rotate));
        }
        private void LoadDroidF(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            byte _timeEmitPrepare = Convert.ToByte(enemy[9]);
            byte rotate = Convert.ToByte(enemy[10]);
            loadedEnemies.Add(new DroidF(bulletManager, _textureSize, _speed, _spawnCount, _delay, _timeEmitAfter, _timeEmitPrepare, rotate));
        }
        /// <summary>
        /// DroidS receives this manager instead of bulletManager.
        /// </summary>
        private void LoadDroidS(string[] enemy)
        {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte _timeEmitAfter = Convert.ToByte(enemy[8]);
            byte _timeEmitPrepare = Convert.ToByte(enemy[9]);
            byte rotate = Convert.ToByte(enemy[10]);
            loadedEnemies.Add(new DroidS(this,_textureSize, _speed, _spawnCount, _delay, _timeEmitAfter, _timeEmitPrepare, rotate));
        }
        /// <summary>
        /// The mine loaders read the common fields, delay in enemy[7] and a rotate byte in
        /// enemy[8].
        /// </summary>
        private void LoadRobotMineDmg(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte rotate = Convert.ToByte(enemy[8]);
            loadedEnemies.Add(new RobotMineDmg(bulletManager, _textureSize, _speed, _spawnCount, _delay, rotate));
        }
        private void LoadRobotMineEmp(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            byte rotate = Convert.ToByte(enemy[8]);
            loadedEnemies.Add(new RobotMineEmp(bulletManager, _textureSize, _speed, _spawnCount, _delay, rotate));
        }
        /// <summary>
        /// Four integer types follow the delay flag, in enemy[8] to enemy[11].
        /// </summary>
        private void LoadRobotBaseA(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int type = Convert.ToInt32(enemy[8]);
            int type1 = Convert.ToInt32(enemy[9]);
            int type2 = Convert.ToInt32(enemy[10]);
            int type3 = Convert.ToInt32(enemy[11]);
            loadedEnemies.Add(new RobotBaseA(this, bulletManager, _textureSize, _speed, _spawnCount, _delay, type, type1,type2,type3));
        }
        /// <summary>
        /// Like RobotBaseA, with a fifth type in enemy[12].
        /// </summary>
        private void LoadRobotBaseB(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            int type = Convert.ToInt32(enemy[8]);
            int type1 = Convert.ToInt32(enemy[9]);
            int type2 = Convert.ToInt32(enemy[10]);
            int type3 = Convert.ToInt32(enemy[11]);
            int type4 = Convert.ToInt32(enemy[12]);
            loadedEnemies.Add(new RobotBaseB(this,bulletManager, _textureSize, _speed, _spawnCount, _delay, type, type1, type2, type3, type4));
        }
        /// <summary>
        /// The EvadeA, PartShip and GroupShip loaders are the only ones that pass the
        /// ContentManager along.
        /// </summary>
        private void LoadEvadeA(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            loadedEnemies.Add(new EvadeA(content,bulletManager, _textureSize, _speed, _spawnCount, _delay));
        }
        private void LoadPartShip(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            loadedEnemies.Add(new PartShip(content, bulletManager,_textureSize, _speed, _spawnCount, _delay));
        }
        private void LoadGroupShip(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[2]);
            Vector2 _textureSize = new Vector2(Convert.ToInt32(enemy[3]), Convert.ToInt32(enemy[4]));
            Vector2 _speed = new Vector2(Convert.ToInt32(enemy[5]), Convert.ToInt32(enemy[6]));
            bool _delay = false;
            if (enemy[7] == "true")
                _delay = true;
            loadedEnemies.Add(new GroupShip(content, bulletManager, _textureSize, _speed, _spawnCount, _delay));
        }

        /// <summary>
        /// enemy[1] selects the droid profile and enemy[3] is the spawn count. Any other name
        /// queues nothing.
        /// </summary>
        public void LoadSpawnProfile(string[] enemy) {
            int _spawnCount = Convert.ToInt32(enemy[3]);
            Vector2 _textureSize = new Vector2(1400, 300);
            Vector2 _speed = new Vector2(0, 0);
            bool _delay = false;
            switch (enemy[1]) {
                case "DroidA":
                    loadedEnemies.Add(new SpawnProfileDroidA(this, bulletManager, _textureSize, _speed, _spawnCount, _delay, enemy));
                    break;
                case "DroidB":
                    loadedEnemies.Add(new SpawnProfileDroidB(this, bulletManager, _textureSize, _speed, _spawnCount, _delay, enemy));
                    break;
            }

        }

            /// <summary>
            /// Builds a separate bullet manager and enemy manager with null content. It then
            /// constructs four kinds of enemy in turn, updates each three times with a time of 5
            /// and zero player vectors, and calls DieLeft on each. The new manager replaces
            /// copyEnemyManager.
            /// </summary>
            public static void CreateAll() {
            BulletManager bulletManager = new BulletManager(null);
            EnemyManager enemyManager = new EnemyManager(null,bulletManager);
            Enemy enemy = new RobotDestroyer(enemyManager, bulletManager, new Vector2(300, 300), Vector2.Zero, 0, false, 0);
            enemy.Update(5,Vector2.Zero,Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.DieLeft();
            enemy =  new DroidB(bulletManager, new Vector2(300, 300), Vector2.Zero, 0, false, 0, 1, 0);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.DieLeft();
            enemy =  new DroidF(bulletManager, new Vector2(300, 300), Vector2.Zero, 0, false, 0, 0, 0);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.DieLeft();
            enemy = new RobotBaseA(enemyManager, bulletManager, new Vector2(300, 300), Vector2.Zero, 0, false, 0, 0, 0, 0);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.Update(5, Vector2.Zero, Vector2.Zero);
            enemy.DieLeft();
        }
    }
}
