using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class GearsUpdateDraw
    {
        Rectangle main;
        List<ShipGearsHard> Gears;
        float Scale;
        List<Fader> faders;
        public Vector2 position;
    

        public GearsUpdateDraw(Vector2 pos)
        {
            position = pos;
            faders = new List<Fader>();
            Gears = new List<ShipGearsHard>();
            int start = 530;
            Scale = Game1.Scaler1600;
            for (int i = 0; i < 26; i++)
            {
                Gears.Add(new ShipGearsHard());
                Gears[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i+start)); 
                Gears[i].DefaultPosition = Utlities.BasicLevelTexture.GetLastPlacement*Scale;
                Gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
                Gears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
                Gears[i].isDrawable = true;
                Gears[i].color = Color.White;
                Gears[i].Scale = Scale;
            }
        }

        public void Update(float miliseconds)
        {
            for (int i = 0; i < faders.Count; i++)
            faders[i].Update(miliseconds);
        }

        public void Draw()
        {
            for (int i = 0; i < Gears.Count; i++)
            {
                    if (Gears[i].isDrawable)
                        Game1.spriteBatch.Draw(Level.decotationTexture1, ((Gears[i].DefaultPosition)) + position + Gears[i].position,
                            new Nullable<Rectangle>(Gears[i].source), Gears[i].color, Gears[i].rotation,
                            Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);
            }
        }
    }
}
