/*
 * Runs one horizontal lane of background ships tied to a moving anchor point. The owner calls
 * Update each frame with an anchor vector: its X is the lane's right edge and its Y is the base
 * height. Update adds a BackGroundShip at the lane start on a jittered timer, moves every ship and
 * drops the ones that have left the lane. Draw renders the ships that remain, in spawn order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.Utlities;


namespace GameTest.BackGroundManager.HardDecorations.Humans.Mars
{
    class TrackMars
    {
        Vector2 speed;
        int size;
        float maxTime;
        float farSize;
        float farDark;
        bool fliped;
        
        float y;
        float alpha;

        List<BackGroundShip> ships;
        Vector2 startPos;

        float timer;

        public TrackMars(float y, int size,Vector2 speed, float timer, float farSize, float farDark, bool fliped, float alpha)
        {
            ships = new List<BackGroundShip>();
            this.size = size;
            this.speed = speed;
            this.maxTime = timer;
            this.farSize = farSize;
           
            // Rightward lanes start 200 scaled units off the left edge. Leftward lanes instead
            // take their start X from the anchor on every Update.
            if (speed.X > 0)
                startPos.X = -200 * Game1.Scaler1600;
            this.alpha = alpha;
            this.y = y;
            this.farDark = farDark;
            this.fliped = fliped;
        }

        public void Update(float miliseconds, Vector2 maxX)
        {
            // The random factor makes spawn gaps vary. With maxTime 1500, a factor held at 0.5
            // needs 3000 ms and a factor held at 1.5 needs only 1000 ms.
            timer += miliseconds* Helper.Rand(0.5f, 1.5f);
            startPos.Y = maxX.Y + y;
            
            if (speed.X <= 0)
            {
                startPos.X = maxX.X;
            }

            if (timer >= maxTime)
            {
                timer = 0;
                ships.Add(new BackGroundShip(startPos, speed, size, farSize, farDark, fliped, alpha));
            }
            for (int i = 0; i < ships.Count; i++)
            {
                ships[i].Update(miliseconds);
                if (speed.X < 0)
                {
                    // Leftward ships are removed at a fixed X of -100 and rightward ones at the
                    // anchor X. The i-- stops the loop from skipping the element that shifts into
                    // slot i.
                    if (ships[i].position.X < -100)
                    {
                        ships.RemoveAt(i);
                        i--;
                    }
                }
                else
                {
                    if(ships[i].position.X > maxX.X)
                    {
                        ships.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
        public void Draw()
        {
            for (int i = 0; i < ships.Count; i++)
            {
                ships[i].Draw();
            }
        }

    }
}
