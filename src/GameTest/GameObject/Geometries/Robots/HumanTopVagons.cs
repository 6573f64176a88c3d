/*
 * Feeds a queue of van types onto an overhead track during a boss fight and moves the spawned vans
 * together. A spawn timer creates one van per 2000 from the vagons list until the list is used up.
 * faderSpeed's alpha slows both the timer and the vans, and a cold van passing maxX restarts that
 * fader. Setting speedIteract away from 1 scales van speed, stops new spawns and starts exploding
 * the vans one at a time. DrawBoss draws the vans, and DrawBoss0 tiles the rail strip using the
 * spacing DrawBoss computes.
 */
using System.Collections.Generic;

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
using GameTest.ParticleSys.MySystem;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanTopVagons : DestructableGeom
    {
        Texture2D texture;
        float Scale;

        /// <summary>
        /// Alpha 0 means full speed, and alpha 1 halts both spawning and van motion.
        /// </summary>
        public Fader faderSpeed = new Fader();

        SpriteEffects spriteEffects = SpriteEffects.None;

        Vector2 defVagonSpeed;
        Vector2 vagonSpeed;

        Vector2 spawnPoint;

        List<int> vagons;

        int numberCommand = 0;

        float spawnTimer;

        /// <summary>
        /// 1240 scaled units. A cold van crossing it triggers the slowdown.
        /// </summary>
        public static float maxX = 1265 * Game1.Scaler1600 - 25 * Game1.Scaler1600;

        /// <summary>
        /// Multiplies van speed. Any value other than 1 blocks spawning and starts the staggered
        /// destruction in Update.
        /// </summary>
        public float speedIteract = 1;

        List<Geometry> geometry;
        public bool finished;

        public int counterDeath;

        HumanGeomLulkaBack humanGeomLulkaBack;

        public HumanTopVagons(Vector2 position, List<int> vagons)
            : base(position, Vector2.Zero, 0, 0, 0)
        {
            texture = Level.bossTexture;
            Scale = Game1.Scaler1600;

            this.isInterfaceTransparent = false;

            defVagonSpeed = vagonSpeed = new Vector2(0.2f, 0) * Game1.Scaler1600;

            this.vagons = vagons;

            // Strip source is grown by one pixel on every side. DrawBoss steps tiles by width - 2,
            // so neighbouring tiles overlap by 2 pixels.
            sourceMain = new Rectangle(265, 2, 180, 20);

            sourceMain.X--;
            sourceMain.Y--;
            sourceMain.Width+=2;
            sourceMain.Height += 2;

            spawnPoint.X = -100;
            spawnPoint.Y = 40;
            spawnPoint *= Game1.Scaler1600;

            this.leftRect = false;
            this.midleRect = false;
            this.rightRect = false;

            geometry = new List<Geometry>(20);

            // The first spawn waits for the shared boss start pause.
            spawnTimer = IndustrialBoss.allBosStartPause;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // Keeps spawnPoint in step with Level.additionalOffset, applied on every update.
            spawnPoint.X -= Level.additionalOffset;

            faderSpeed.Update(miliseconds);

            if (!finished)
            {
                // Drains at (1 - alpha) speed, so alpha 0.5 halves the rate and alpha 1 stops it.
                spawnTimer -= miliseconds * (1 - faderSpeed.Alpha);
                if (spawnTimer <= 0)
                {
                    spawnTimer = 2000;
                    if(this.speedIteract == 1)
                        CreateVagon(vagons[numberCommand]);
                    // The queue index advances even when spawning is blocked, so the sequence
                    // still reaches finished.
                    numberCommand++;
                    if (numberCommand > vagons.Count - 1)
                        finished = true;
                }
            }

            for (int i = 0; i < geometry.Count; i++)
            {
                // Speed is recomputed from vagonSpeed every frame, so fader and speedIteract
                // changes apply at once.
                geometry[i].speed = this.vagonSpeed * (1 - faderSpeed.Alpha) * speedIteract;
                if (geometry[i].cold)
                {
                    if (geometry[i].position.X > maxX)
                    {
                        this.faderSpeed.StopOut();
                        this.faderSpeed.Start(0.001f, false, 2000, 0);
                        // Clearing cold after the trigger makes each cold van start the slowdown
                        // only once.
                        geometry[i].cold = false;
                    }
                }
                if (geometry[i].delete)
                {
                    geometry.RemoveAt(i);
                    // Stepping back keeps the next geometry from being skipped after a removal.
                    i--;
                }
            }

            if (this.speedIteract != 1.0f)
                DieVagon(EnemyManager.elapsedMiliseconds);

            base.Update(miliseconds);
        }

        Geometry tmpGeom;

        /// <summary>
        /// Code 1 spawns a fire van and code 2 a cold van. Other codes spawn nothing but still use
        /// a place in the queue.
        /// </summary>
        void CreateVagon(int who)
        {
            tmpGeom = null;
            if (who == 1)
                tmpGeom = new HumanBossVanFire(this.spawnPoint + position, Vector2.Zero, 0);
            if (who == 2)
                tmpGeom = new HumanBossVanCold(this.spawnPoint + position, Vector2.Zero, 0);

            if (tmpGeom != null)
            {
                Level.StaticEnemyManager.geometries.Add(tmpGeom);
                geometry.Add(tmpGeom);
            }
        }

        Vector2 deltaX;

        /// <summary>
        /// Nothing is drawn here; this geometry renders through DrawBoss and DrawBoss0.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {

        }


        /// <summary>
        /// Twenty strip tiles starting at position. deltaX comes from the latest DrawBoss call, so
        /// it is zero until DrawBoss has run once.
        /// </summary>
        public void DrawBoss0(SpriteBatch spriteBatch)
        {
            // полоса над машинками на рельсах
            for (int i = 0; i < 20; i++)
            {
                spriteBatch.Draw(texture, position + deltaX *i,
                                  sourceMain,
                                  Color.White, 0,
                                  Vector2.Zero, Scale, spriteEffects, 0);
            }

        }

        public override void DrawBoss(SpriteBatch spriteBatch)
        {
            base.DrawBoss(spriteBatch);

            this.deltaX.X = (this.sourceMain.Width - 2) * Game1.Scaler1600;
            for (int i = 0; i < geometry.Count; i++)
            {
                geometry[i].DrawBoss(spriteBatch);
            }
        }

        float dieVagonTimer = 0;
        bool allDead;
        bool died;
        /// <summary>
        /// Every 250, the first van with hit points left explodes and is set to zero. When a pass
        /// finds none, allDead stops the timer.
        /// </summary>
        void DieVagon(float miliseconds)
        {
            if(!allDead)
                this.dieVagonTimer += miliseconds;
            if (dieVagonTimer > 250)
            {
                died = false;
                this.dieVagonTimer = 0;
                for (int i = 0; i < geometry.Count; i++)
                {
                    if (geometry[i].hpLeft > 0)
                    {
                        geometry[i].PublicExplodeLeftNoCheck();
                        geometry[i].hpLeft = 0;
                        died = true;
                        break;
                    }
                }
                if(!died)
                    allDead = true;
            }
        }

        public void Die()
        {
            this.finished = true;
        }

        /// <summary>
        /// Restarts the queue so the first van spawns on the next update.
        /// </summary>
        public void Clear()
        {
            this.spawnTimer = 0;
            this.numberCommand = 0;
            this.finished = false;

        }
    }
}
