/*
 * Keeps a list of background decorations built from text fields and advances, prunes and draws
 * them each frame. Add parses one element array into the shared scratch fields, rescales them for
 * the current resolution and initializes a new Decorations with them. Update removes a decoration
 * as soon as it reports IsDead, and Draw skips any whose IsDrawble is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.BackDecorationManager
{
    class BackDecorations
    {
        List<Decorations> ActiveDecorations;
        Texture2D texture;
        Vector2 speed, position;
        float alpha;
        BackGroundManagers backGroundManager;

        Decorations.DecType dectype = Decorations.DecType.Background;

        public BackDecorations(BackGroundManagers backGroundManager)
        {
            this.backGroundManager = backGroundManager;
            ActiveDecorations = new List<Decorations>();
        }

        public void Add(string[] element)
        {
            // Index 0 is not read. X is shifted left by 4000 before rescaling, so a field of 4500
            // becomes 500.
            position.X = Convert.ToInt32(element[1]) - 4000;
            position.Y = Convert.ToInt32(element[2]);
            speed.X = Convert.ToInt32(element[3]);
            speed.Y = Convert.ToInt32(element[4]);
            texture = backGroundManager.LoadTextures("Sprites/Decorations/BackGround/" + element[5]);
            // Alpha is given in percent, so 80 becomes 0.8.
            alpha = Convert.ToInt32(element[6]) / 100.0f;

            speed = Helper.TRueResolutionFixVect(speed);
            position = Helper.TRueResolutionFixVect(position);

            ActiveDecorations.Add(new Decorations());
            ActiveDecorations.Last().InitDecoration(position, speed, texture, alpha, dectype);
            // Set after InitDecoration and taken from the already rescaled speed, so an X speed of
            // 200 gives 0.2.
            ActiveDecorations.Last().addSpeedKoef = 0.001f*speed.X;
        }

        public void Update(float Time)
        {
            
            for (int i = 0; i < ActiveDecorations.Count; ++i)
            {
                ActiveDecorations[i].Update(Time);
                if (ActiveDecorations[i].IsDead)
                    ActiveDecorations.RemoveAt(i);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < ActiveDecorations.Count; ++i )
                if (ActiveDecorations[i].IsDrawble)
                ActiveDecorations[i].Draw(spriteBatch);
        }
    }
}
