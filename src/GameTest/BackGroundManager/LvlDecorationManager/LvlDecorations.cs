/*
 * Schedules level decorations drawn from a pool of worker Decorations owned by BackGroundManagers.
 * Add takes the last free worker index from ListOfFree, initializes that worker from the parsed
 * fields and appends it to a pending queue. Update feeds time only to the head of that queue and
 * moves heads that turn active into the active list. When a worker dies, its index goes back to
 * ListOfFree, so the pool is shared with anything else that uses the same manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.LvlDecorationManager
{
    class LvlDecorations
    {
        List<Decorations> ActiveDecorations;
        /// <summary>
        /// Holds pending decorations in Add order. Ones behind the head get no time until they
        /// reach it, so none can activate before those added earlier.
        /// </summary>
        List<Decorations> NonActiveDecorations;

        Vector2 acceleration;
        Texture2D texture;
        Vector2 speed, position, size;
        float life;
        Decorations.DecType type;
        short numberOfWorker;
        float rotation, rotationSpeed;
        Color color;
        float alpha;
        double timer;

        BackGroundManagers backGroundManager;
        public LvlDecorations(BackGroundManagers backGroundManager)
        {
            this.backGroundManager = backGroundManager;
            ActiveDecorations = new List<Decorations>();
            NonActiveDecorations = new List<Decorations>();
        }

        public void Add(string[] element)
        {
            // Fields 2 to 17 are read, and indices 0 and 1 are not.
            texture = backGroundManager.LoadTextures("Sprites/Decorations/LvlDecorations/" + element[2]);
            life = (float)Convert.ToDouble(element[3]);
            type = Decorations.StringToDecoType(element[4]);
            timer = Convert.ToInt32(element[5]);
            position.X = Convert.ToInt32(element[6]);
            position.Y = Convert.ToInt32(element[7]);
            speed.X = Convert.ToInt32(element[8]);
            speed.Y = Convert.ToInt32(element[9]);
            size.X = Convert.ToInt32(element[10]);
            size.Y = Convert.ToInt32(element[11]);
            // Alpha is in percent and rotation speed in hundredths, so 50 gives 0.5 for each.
            // Rotation is converted from degrees.
            alpha = Convert.ToInt32(element[12]) / 100.0f;
            rotation = (float)Helper.DegreeToRadians(Convert.ToDouble(element[13]));
            rotationSpeed = (float)Convert.ToDouble(element[14]) / 100.0f;
            acceleration.X = (float) Convert.ToDouble(element[15]);
            acceleration.Y = (float) Convert.ToDouble(element[16]);
            color = Helper.StringToColor(element[17]);
            // ListOfFree must not be empty, since Last throws on an empty list. Remove then
            // deletes the first entry equal to the taken index.
            numberOfWorker = backGroundManager.ListOfFree.Last();
            NonActiveDecorations.Add(backGroundManager.Workers[numberOfWorker]);
            backGroundManager.ListOfFree.Remove(backGroundManager.ListOfFree.Last());
            NonActiveDecorations.Last().InitDecoration(texture, life, type, timer, position, speed, size, alpha, rotation,
                                                rotationSpeed, acceleration, color, numberOfWorker);
        }

        public void Update(float Time)
        {
            if (NonActiveDecorations.Count > 0)
                NonActiveDecorations[0].UpdateTime(Time);

            // Several decorations can activate in one frame. Each newly exposed head gets this
            // frame's time once before it is tested.
            while (NonActiveDecorations.Count > 0 && NonActiveDecorations[0].IsActive)
            {
                ActiveDecorations.Add(NonActiveDecorations[0]);     
                NonActiveDecorations.RemoveAt(0);
                if (NonActiveDecorations.Count > 0)
                    NonActiveDecorations[0].UpdateTime(Time);
            }
            for (short i = 0; i < ActiveDecorations.Count; ++i)
            {
                ActiveDecorations[i].Update(Time);
                if (ActiveDecorations[i].IsDead)
                {
                    // The worker index goes back to the free pool before the decoration leaves the
                    // active list.
                    backGroundManager.ListOfFree.Add(ActiveDecorations[i].NumberOfWorker);
                    ActiveDecorations.RemoveAt(i);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < ActiveDecorations.Count; ++i)
                ActiveDecorations[i].Draw(spriteBatch);
        }
    }
}
