/*
 * Turns level-data records into timed decorations backed by pooled workers that belong to the
 * background manager. Add parses one record, takes the last free worker index from ListOfFree,
 * initializes that worker and appends it to a waiting queue. Update advances the timer only of the
 * head of that queue and promotes the head once it reports IsActive. Because only the head is
 * checked, decorations activate strictly in the order they were added. A later record with a
 * shorter timer waits behind an earlier one. Active decorations are updated until IsDead, and
 * their worker index then goes back to ListOfFree. Draw renders only the active ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.LvlDecorationManager
{
    class LevelPostEffects
    {
        /// <summary>
        /// Decorations that are running. When one dies, its worker index is handed back to the
        /// pool.
        /// </summary>
        private List<Decorations> ActiveDecorations;
        /// <summary>
        /// Queue of initialized decorations still counting down. Only index 0 is ever advanced.
        /// </summary>
        private List<Decorations> NonActiveDecorations;

        /// <summary>
        /// Scratch fields for the record being parsed. Each Add overwrites them before passing them
        /// to InitDecoration.
        /// </summary>
        private Vector2 acceleration;
        private Texture2D texture;
        private Vector2 speed;
        private Vector2 position;
        private Vector2 size;
        private float life;
        private Decorations.DecType type;
        private short numberOfWorker;
        private float rotation; 
        private float rotationSpeed; 
        private Color color;
        private float alpha;
        private double timer;
        

        BackGroundManagers backGroundManager;
        public LevelPostEffects(BackGroundManagers backGroundManager)
        {
            this.backGroundManager = backGroundManager;
            ActiveDecorations = new List<Decorations>();
            NonActiveDecorations = new List<Decorations>();
        }

        /// <summary>
        /// Reads indices 2 to 17 of the record. Indices 0 and 1 are not used here, and a shorter
        /// array throws IndexOutOfRangeException.
        /// </summary>
        public void Add(String[] element)
        {
            texture = this.backGroundManager.LoadTextures("Sprites/Decorations/LvlDecorations/" + element[2]); //5
            life = (float)Convert.ToDouble(element[3]); //6
            type = Decorations.StringToDecoType(element[4]); //7
            timer = Convert.ToInt32(element[5]); //8

            position.X = Convert.ToInt32(element[6]); //9
            position.Y = Convert.ToInt32(element[7]); //10
            position = Utlities.Helper.LevelPositionFix(position);

            speed.X = Convert.ToInt32(element[8]); //11
            speed.Y = Convert.ToInt32(element[9]); //12

            size.X = Convert.ToInt32(element[10]);
            size.Y = Convert.ToInt32(element[11]);

            // Alpha is stored as a percentage, so 50 becomes 0.5.
            alpha = Convert.ToInt32(element[12]) / 100.0f;
            // The record gives rotation in degrees, and it is converted to radians.
            rotation = (float)Helper.DegreeToRadians(Convert.ToDouble(element[13]));
            // Rotation speed is given in hundredths, so 150 becomes 1.5.
            rotationSpeed = ((float)Convert.ToDouble(element[14]))/100.0f;
            acceleration.X = (float)Convert.ToDouble(element[15]);
            acceleration.Y = (float)Convert.ToDouble(element[16]);
            color = Utlities.Helper.StringToColor(element[17]);

            // Takes the last free worker index. Last throws InvalidOperationException if the pool
            // is empty.
            numberOfWorker = backGroundManager.ListOfFree.Last();
            NonActiveDecorations.Add(backGroundManager.Workers[numberOfWorker]);
            backGroundManager.ListOfFree.Remove(backGroundManager.ListOfFree.Last());

            NonActiveDecorations.Last().InitDecoration(texture, life, type, timer, position, speed, size, alpha, rotation, rotationSpeed,acceleration, color, numberOfWorker);
        }

        public void Update(float Time)
        {
            // Only the head of the queue has its time advanced. Entries behind it stay frozen
            // until they reach the front.
            if (NonActiveDecorations.Count > 0)
                NonActiveDecorations[0].UpdateTime(Time);

            // A loop rather than an if, so several decorations can be promoted in one frame. Each
            // newly exposed head gets the same Time step.
            while (NonActiveDecorations.Count >0 && NonActiveDecorations[0].IsActive)
            {
                ActiveDecorations.Add(NonActiveDecorations[0]);
                NonActiveDecorations.RemoveAt(0);
                if (NonActiveDecorations.Count > 0) NonActiveDecorations[0].UpdateTime(Time);    
            }

            // Decrementing i after RemoveAt keeps the element that slides into slot i from being
            // skipped.
            for (short i = 0; i < ActiveDecorations.Count; i++)
            {
                ActiveDecorations[i].Update(Time);
                if (ActiveDecorations[i].IsDead)
                {
                    // The dead decoration's worker index goes back to the shared free list, so a
                    // later Add can reuse it.
                    backGroundManager.ListOfFree.Add(ActiveDecorations[i].NumberOfWorker);
                    ActiveDecorations.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Draw order follows activation order, so later activations are drawn over earlier ones.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < ActiveDecorations.Count; i++)
                ActiveDecorations[i].Draw(spriteBatch);
        }
    }
}
