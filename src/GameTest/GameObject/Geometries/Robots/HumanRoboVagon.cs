/*
 * Runs a scripted train of vans. A fixed set of slots is filled at construction, then a command
 * list is stepped through, one entry per update, to swap the van in a slot, pause, or change the
 * swap interval. Swaps are gated by delayTimer against delay, and delayTimer only runs once
 * pauseTime has counted down to zero. Each new van is registered with the level's geometry list
 * and placed by its slot index. Die ends the script and destroys the vans one at a time, while
 * Clear rewinds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

using System.Xml.Serialization;

using GameTest.GameObject.Geometries;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using GameTest.GameObject;
using GameTest.GameObject.Bosses;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Geometries.Humans.Destructable;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanRoboVagon : DestructableGeom
    {
        Texture2D texture;
        float Scale;

        public bool finished;

        int delay = 2000;
        List<VagonCommand> commands;

        List<BasicVan> vans;

        float delayTimer;
        int numberCommand;
        int vagonNumber;
        float pauseTime;

        Vector2 startPos;

        BasicVan tmpVan;

        int dieVagon = 0;
        float dieTimer;
        bool inDie;
        public HumanRoboVagon(List<VagonCommand> commands, int startDelay, int[] startVagons)
            : base(new Vector2(1700, 1000) * Game1.Scaler1600, Vector2.Zero, 0, 0, 0)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            this.commands = commands;
            this.delay = startDelay;

            this.vans = new List<BasicVan>(9);

            this.leftRect = false;
            this.midleRect = false;
            this.rightRect = false;

            // Effectively unreachable hit-point pool for the controller itself.
            this.hpLeft = 1E9f;

            vans = new List<BasicVan>();
            // Slot i gets a van of type startVagons[i] with range 0.
            for (int i = 0; i < startVagons.Length; i++)
            {
                vans.Add(CreateVagon(startVagons[i], i, 0));
            }

            delayTimer = -5000;

            Clear();

            // Must come after Clear, which zeroes pauseTime. The first swap waits for this boss
            // pause, then 5000 to lift delayTimer from -5000 to zero, then delay.
            pauseTime = IndustrialBoss.allBosStartPause;
        }

        public override void Update(float miliseconds)
        {
            if (inDie)
            {
                // Death sequence removes one van per 250, in slot order, so nine vans are gone
                // after about 2250.
                if (dieVagon < vans.Count)
                {
                    dieTimer += miliseconds;
                    if (dieTimer > 250)
                    {
                        dieTimer = 0;
                        vans[dieVagon].DieGeometry();
                        dieVagon++;
                    }
                }
            }

            if (!finished)
            {
                if (pauseTime <= 0)
                {
                    pauseTime = 0;
                    delayTimer += miliseconds;
                }
                else
                {
                    pauseTime -= miliseconds;
                }

                // One command is examined per update. The list must hold at least one entry while
                // the script runs, and numberVagon must index an existing slot.
                switch (commands[numberCommand].command)
                {
                    case Commands.ChangeVagon:
                        // Waits for the interval, sends the old van out with GoBtm, and creates
                        // the replacement in the same slot.
                        if (delayTimer > delay)
                        {
                            this.delayTimer = 0;
                            this.vagonNumber = commands[numberCommand].numberVagon;
                            vans[vagonNumber].GoBtm(0);
                            vans[vagonNumber] = CreateVagon(commands[numberCommand].vagonType, vagonNumber, commands[numberCommand].range);
                            this.numberCommand++;
                        }
                        break;
                    case Commands.Pause:
                        // Pause and ChangeDelay take effect and advance in the same update. Added
                        // pause halts delayTimer until it runs out.
                        pauseTime += commands[numberCommand].parametr;
                        this.numberCommand++;
                        break;
                    case Commands.ChangeDelay:

                        this.delay = (int)commands[numberCommand].parametr;
                        // Resetting the timer makes the new interval count from now rather than
                        // from the last swap.
                        delayTimer = 0;

                        this.numberCommand++;
                        break;
                }


                if (numberCommand > commands.Count - 1)
                    finished = true;

            }
            base.Update(miliseconds);

        }

        /// <summary>
        /// Builds a van by type code: below 70 cargo, 73–76 gatling, 77–79 mine, 80 arm, 81–89 saw,
        /// 90 fire, 100–499 cargo, and 500 and up saw.
        /// </summary>
        BasicVan CreateVagon(int vagonType, int vagonNumber, float range)
        {
           
                // Slot x is 100 + 200·slot scaled units, so slot 3 sits at 700·Scaler1600. This
                // also overwrites the controller's own position to (0, 1100) scaled, which is the
                // base for every van.
                this.startPos.X = (100 * Game1.Scaler1600) + (200 * Game1.Scaler1600) * vagonNumber;
                position.X = 0;
                position.Y = 1100 * Game1.Scaler1600;

                #region создаем в соответствии с типом
                if (vagonType < 70)
                {
                    tmpVan = new HumanCargoVan(this.position + this.startPos, this.speed, vagonType, true, null);
                }
                else
                {
                    if (vagonType < 80)
                    {
                        switch (vagonType)
                        {
                            case 73:
                            case 74:
                            case 75:
                            case 76:
                                tmpVan = new HumanGatlingVan(this.position + this.startPos, this.speed, vagonType, true, null);
                                break;
                            case 77:
                            case 78:
                            case 79:
                                tmpVan = new HumanMineVan(this.position + this.startPos, this.speed, vagonType, null);
                                break;
                        }
                    }
                    else
                    {
                        if (vagonType < 90)
                        {
                            if (vagonType == 80)
                                tmpVan = new HumanArmVan(this.position + this.startPos, this.speed, vagonType, null);
                            else
                                tmpVan = new HumanSawVan(this.position + this.startPos, this.speed, vagonType, null);
                        }
                    }
                }

                if (vagonType < 100)
                {
                    switch (vagonType)
                    {
                        case 90:
                            tmpVan = new HumanFireVan(this.position + this.startPos, this.speed, vagonType, null);
                            break;
                    }
                }
                else
                {
                    if (vagonType < 500)
                    {

                        tmpVan = new HumanCargoVan(this.position + this.startPos, this.speed, vagonType, true, null);
                    }
                    else
                    {
                        if (vagonType >= 500)
                        {
                           tmpVan = new HumanSawVan(this.position + this.startPos, this.speed, vagonType, null);
                        }
                    }
                }
                

                #endregion

                // The level's geometry list updates and draws the van, and the slot list holds the
                // same object.
                Level.StaticEnemyManager.geometries.Add(tmpVan);
                tmpVan.last = true;
                tmpVan.lighting.powerFader.FadeOut(1);
                tmpVan.delta = Vector2.Zero;
                tmpVan.geomOffsetable = true;
                tmpVan.CreateKlesh();
                // range comes from the command: 1 by default, and 0 for the starting vans.
                tmpVan.PushTop(3500, range);

                return tmpVan;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        

        /// <summary>
        /// One script entry. The first constructor builds a ChangeVagon entry, and the second
        /// builds a Pause or ChangeDelay entry carrying parametr in the same time units as Update's
        /// argument.
        /// </summary>
        public class VagonCommand
        {
            public int numberVagon;
            public int vagonType;
            public float range;
            public int newTime;

            public Commands command;
            public float parametr;

            public VagonCommand(int numberVagon, int vagonType, float range = 1f)
            {
                this.numberVagon = numberVagon;
                this.vagonType = vagonType;
                this.newTime = 0;
                this.range = range;
                this.command = Commands.ChangeVagon;
            }

            public VagonCommand(Commands command, float parametr)
            {
                this.command = command;
                this.parametr = parametr;
            }
        }
        public enum Commands
        {
            Pause,
            ChangeDelay,
            ChangeVagon
        }


        /// <summary>
        /// Stops the script; Update then destroys the vans one by one.
        /// </summary>
        public void Die()
        {
            this.finished = true;
            this.inDie = true;
        }

        /// <summary>
        /// Rewinds to the first command with delayTimer at -5000. Vans already in the slots stay
        /// where they are.
        /// </summary>
        public void Clear()
        {
            this.numberCommand = 0;
            delayTimer = -5000;
            pauseTime = 0;
            finished = false;
        }
    }
}
