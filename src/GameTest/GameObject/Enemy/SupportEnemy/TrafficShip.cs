/*
 * A one-shot trigger that turns a parsed level-script line into a traffic command. On its first
 * Update it reads fields from the string array and either starts or stops a flow in
 * Level.trafficManager, then dies. It draws nothing, and an unknown command is ignored but still
 * ends the object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using GameTest.GameObject.Objects;



namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class TrafficShip : Enemy
    {
        string[] words;

        public TrafficShip(Vector2 position, Vector2 speed, int timeSpawn,
                           bool delay, string[] enemy)
            : base(null, position, speed, timeSpawn, delay)
        {
            words = enemy;

            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            int n;
            // Field layout: index 3 is the command. For Start, 4 is the flow number, 5 the
            // mirroring flag (only the exact text "true" enables it), 6–7 and 8–9 two points, 10
            // the day percent and 11 the delay. Stop reads only index 4. Convert.ToInt32 throws
            // FormatException on non-numeric text, and a short array throws
            // IndexOutOfRangeException.
            if (words[3] == "Start")
            {
                n = Convert.ToInt32(words[4]);
                bool mirroring = false;
                if (words[5] == "true") mirroring = true;
                Vector2 p1 = new Vector2(Convert.ToInt32(words[6]), Convert.ToInt32(words[7]));
                Vector2 p2 = new Vector2(Convert.ToInt32(words[8]), Convert.ToInt32(words[9]));
                int dayPercent = Convert.ToInt32(words[10]);
                int delayNum = Convert.ToInt32(words[11]);

                Level.trafficManager.AddTrafficFlow(n, mirroring, p1, p2, dayPercent, delayNum);
            }
            if (words[3] == "Stop")
            {
                n = Convert.ToInt32(words[4]);
                Level.trafficManager.StopTrafficFlow(n);
            }
            
            Die();
        }
        public override void Draw(SpriteBatch spriteBatch)
        {

        }

        
        #region Work with enemys

        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            IsAlive = false;
        }


        #endregion
    }
}
