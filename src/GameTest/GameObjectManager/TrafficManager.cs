/*
 * Owns a list of traffic flows and runs each one every frame. Flows are added with an ID and
 * removed by that ID.
 */
using System.Collections.Generic;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy;
using GameTest.Utlities;
using GameTest.GameObjectManager.TrafficObject;

namespace GameTest.GameObjectManager
{
    class TrafficManager
    {
        EnemyManager enemyManager;

        List<TrafficFlow> trafficFlows;



        public TrafficManager(EnemyManager enemyManager)
        {
            this.enemyManager = enemyManager;

            trafficFlows = new List<TrafficFlow>();
        }
        /// <summary>
        /// This counter is shared as the loop variable by Update and StopTrafficFlow.
        /// </summary>
        int i = 0;
        public void Update(float dts)
        {
            // Divides the frame time by 1000 before passing it on. When the caller gives
            // milliseconds, each flow receives seconds.
            dts /= 1000;

            for (i = 0; i < trafficFlows.Count; i++)
            {
                trafficFlows[i].Update(dts);
            }
        }

        public void AddTrafficFlow(int FlowID,bool isLeft, Vector2 position, Vector2 speed, int delay, int randomdelay)
        {
            trafficFlows.Add(new TrafficFlow(FlowID, isLeft, enemyManager, position, speed, delay, randomdelay)); 
        }
        /// <summary>
        /// Removes only the first flow with a matching ID and then returns. Later duplicates stay,
        /// and an unknown ID does nothing.
        /// </summary>
        public void StopTrafficFlow(int FlowID)
        {
            for (i = 0; i < trafficFlows.Count; i++)
            {
                if (trafficFlows[i].flow_ID == FlowID)
                {
                    trafficFlows.RemoveAt(i);
                    return;    
                }
            }
        }

        
    }
}
