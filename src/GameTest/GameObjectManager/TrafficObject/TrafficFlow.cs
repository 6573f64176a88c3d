/*
 * Spawns a steady stream of car enemies into an EnemyManager from one starting point. The
 * constructor turns fixed spacing distances and delays into times by dividing them by the
 * horizontal speed, and sets a lane height for each of twelve car kinds. Update adds up frame
 * time, and when the timer runs out it spawns the currently chosen car. It then sets the next wait
 * from that car's spacing plus a fixed and a random delay, and only then picks the next car. Left
 * flows spawn the normal car types, and other flows spawn their Flip counterparts.
 */
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy;
using GameTest.Utlities;

namespace GameTest.GameObjectManager.TrafficObject
{
    class TrafficFlow
    {
        public int flow_ID;
        EnemyManager enemyManager;
        Vector2 speed;
        Vector2 position;
        float speedindex;

        float time;
        int carnumber;

        bool isLeft;
        float[] timeoffset;
        Vector2[] normalposition;
        float timedelay;
        float timedelayrandomMax;
        float timedelayrandom;
        float timer = 1;
        public TrafficFlow(int Flow_ID, bool isSetLeft, EnemyManager enemyManager,Vector2 setposition, Vector2 setspeed, float settimedelay, float setrandomdelayMax)
        {
            flow_ID = Flow_ID;
            this.enemyManager = enemyManager;
            speed = setspeed;
            position = setposition;
            isLeft = isSetLeft;
            // speedindex is meant to be positive. Left flows are expected to have a negative
            // speed.X, which is negated here. A speed.X of 0 makes every time below infinite, so
            // no car would follow the first one. A sign that does not match isLeft makes the times
            // negative, so a car spawns every update.
            if (isLeft)
                speedindex = -speed.X;
            else
                speedindex = speed.X;
           
            timeoffset = new float[12];
            // Spacing times per car kind: distance divided by speed. With speedindex 300, a sport
            // car or sedan waits 150/300 = 0.5 s, a limo about 1.08 s, and the last truck 1.25 s.
            timeoffset[0] = timeoffset[1] = timeoffset[2] = timeoffset[3] = timeoffset[4] = timeoffset[5] = 150 / speedindex;
            timeoffset[6] = timeoffset[7] = timeoffset[8] = 325 / speedindex;
            timeoffset[9] = timeoffset[10] = 225 / speedindex;
            timeoffset[11] = 375 / speedindex;

            normalposition = new Vector2[12];
            // Every car starts at the flow's X. The Y offset depends on the kind: 35 for sport
            // cars, 30 for sedans, 25 for limos, 10 for the first two trucks and 15 for the last
            // truck.
            normalposition[0].X = normalposition[1].X = normalposition[2].X = position.X;
            normalposition[0].Y = normalposition[1].Y = normalposition[2].Y = position.Y + 35;
            normalposition[3].X = normalposition[4].X = normalposition[5].X = position.X;
            normalposition[3].Y = normalposition[4].Y = normalposition[5].Y = position.Y + 30;
            normalposition[6].X = normalposition[7].X = normalposition[8].X = position.X;
            normalposition[6].Y = normalposition[7].Y = normalposition[8].Y = position.Y + 25;
            normalposition[9].X = normalposition[10].X = position.X;
            normalposition[9].Y = normalposition[10].Y = position.Y + 10;
            normalposition[11].X = position.X;
            normalposition[11].Y = position.Y + 15;

            // The first car is picked with a narrower range than later picks.
            carnumber = (int)Helper.Rand(0, 3);

            // The fixed and random delays are also distances turned into times. A delay of 600 at
            // speedindex 300 adds 2 s.
            timedelay = settimedelay / speedindex;
            timedelayrandomMax = setrandomdelayMax / speedindex;

            timedelayrandom = 0;
        }
        public void Update(float dts)
        {
            time += dts;
            // timer starts at 1, so the first car appears once more than 1 unit of time has built
            // up.
            if (time > timer)
            {
                if (isLeft)
                    ChooseCar();
                else
                    ChooseCarFlip();

                // Time goes back to 0 instead of subtracting the timer, so any overshoot past the
                // timer is dropped.
                time = 0;
                timedelayrandom = Helper.Rand(0, timedelayrandomMax);
                // The wait uses the car that was just spawned, before carnumber is rerolled, so
                // the gap fits that car's kind. At speedindex 300, a limo with a 600 delay gives
                // 1.08 + 2 = 3.08 s plus the random part.
                timer = timeoffset[carnumber] + timedelay + timedelayrandom;
                carnumber = (int)Helper.Rand(0, 12);



            }
        }
        void ChooseCar()
        {
            switch (carnumber)
            {
                // Cases 0 to 8 pass a variant 0, 1 or 2 within each three-model kind. The trucks
                // take no variant, and case 12 adds no car.
                case 0: enemyManager.enemies.Add(new HumanCarSport(normalposition[0], speed, 0, 0)); break;
                case 1: enemyManager.enemies.Add(new HumanCarSport(normalposition[1], speed, 0, 1)); break;
                case 2: enemyManager.enemies.Add(new HumanCarSport(normalposition[2], speed, 0, 2)); break;
                case 3: enemyManager.enemies.Add(new HumanCarSedan(normalposition[3], speed, 0, 0)); break;
                case 4: enemyManager.enemies.Add(new HumanCarSedan(normalposition[4], speed, 0, 1)); break;
                case 5: enemyManager.enemies.Add(new HumanCarSedan(normalposition[5], speed, 0, 2)); break;
                case 6: enemyManager.enemies.Add(new HumanCarLimo(normalposition[6], speed, 0, 0)); break;
                case 7: enemyManager.enemies.Add(new HumanCarLimo(normalposition[7], speed, 0, 1)); break;
                case 8: enemyManager.enemies.Add(new HumanCarLimo(normalposition[8], speed, 0, 2)); break;
                case 9: enemyManager.enemies.Add(new HumanCarTruckGarbage(normalposition[9], speed, 0)); break;
                case 10: enemyManager.enemies.Add(new HumanCarTruckMed(normalposition[10], speed, 0)); break;
                case 11: enemyManager.enemies.Add(new HumanCarTruckTank(normalposition[11], speed, 0)); break;
                case 12: break;
            }
        }
        void ChooseCarFlip()
        {
            switch (carnumber)
            {
                case 0: enemyManager.enemies.Add(new HumanCarSportFlip(normalposition[0], speed, 0, 0)); break;
                case 1: enemyManager.enemies.Add(new HumanCarSportFlip(normalposition[1], speed, 0, 1)); break;
                case 2: enemyManager.enemies.Add(new HumanCarSportFlip(normalposition[2], speed, 0, 2)); break;
                case 3: enemyManager.enemies.Add(new HumanCarSedanFlip(normalposition[3], speed, 0, 0)); break;
                case 4: enemyManager.enemies.Add(new HumanCarSedanFlip(normalposition[4], speed, 0, 1)); break;
                case 5: enemyManager.enemies.Add(new HumanCarSedanFlip(normalposition[5], speed, 0, 2)); break;
                case 6: enemyManager.enemies.Add(new HumanCarLimoFlip(normalposition[6], speed, 0, 0)); break;
                case 7: enemyManager.enemies.Add(new HumanCarLimoFlip(normalposition[7], speed, 0, 1)); break;
                case 8: enemyManager.enemies.Add(new HumanCarLimoFlip(normalposition[8], speed, 0, 2)); break;
                case 9: enemyManager.enemies.Add(new HumanCarTruckGarbageFlip(normalposition[9], speed, 0)); break;
                case 10: enemyManager.enemies.Add(new HumanCarTruckMedFlip(normalposition[10], speed, 0)); break;
                case 11: enemyManager.enemies.Add(new HumanCarTruckTankFlip(normalposition[11], speed, 0)); break;
                case 12: break;
            }
        }
    }
}
