/*
 * Represents an enemy with no sprite of its own that draws five gear parts from the boss texture
 * at fixed offsets around its position. The constructor fills each gear's source, placement,
 * origin and rotation from texture lookups, and Draw adds each gear's own position and default
 * placement to the enemy's position. Update only advances the faders by elapsed milliseconds and
 * refreshes the bound rectangle.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class EmptyEnemtGeared : Enemy
    {
        private List<ShipGears> gears;
        private List<Fader> faders;

        private float miliseconds;
        public EmptyEnemtGeared(Vector2 setposition, float percent)
            : base(Level.StaticBulletManager, setposition, Vector2.Zero, 0, false)
        {
            texture = Level.bossTexture;
            gears = new List<ShipGears>();
            faders = new List<Fader>();
            Scale = Game1.Scaler1600;

            // Gear i uses the Humans entry j plus i, so the five gears take consecutive entries
            // starting at 128.
            int j = 128;

            for (int i = 0; i < 5 ; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i+ j));
                // Each GetLast read refers to the GetHumans call just above it; placement is
                // scaled to resolution, while origin and rotation are used as read.
                gears[i].DefaultPosition = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin =      BasicLevelTexture.GetLastOrigin;
                gears[i].rotation =    BasicLevelTexture.GetLastRotation;
            }

            // The bound rectangle is a square one scaled unit wide, with Scaler1600 truncated to
            // an int.
            Width = (int)Game1.Scaler1600;
            Height = (int)Game1.Scaler1600;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            
            spellPower = 1;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Faders take time in milliseconds, so seconds are multiplied by 1000.
            miliseconds = dts * 1000;



            for (int i = 0; i < faders.Count; i++)

                faders[i].Update(miliseconds);

            UpdateBoundRect();

          
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

            for (int i = 0; i < gears.Count; i++)
            {
                if (gears[i].isDrawable)
                spriteBatch.Draw(texture, gears[i].position + gears[i].DefaultPosition + position, gears[i].source, gears[i].color,
                    gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
            }

        }

        public override void Die()
        {
           
        }

        public override void DieByCrash()
        {
            IsAlive = false;
        }

        public override void DieLeft()
        {
          
        }
    }
}
