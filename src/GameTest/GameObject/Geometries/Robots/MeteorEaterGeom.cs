/*
 * A large level obstacle drawn from Level.dec10_1 in one of four mirrored orientations chosen by
 * typeNumber1. The constructor builds five OnlyRect boxes laid out for that orientation, adds them
 * to Level.StaticEnemyManager.geometries and then calls RectsAdd. DrawAfterRandomDecs draws the
 * sprite with the SpriteEffects that matches those boxes, while Update and Draw only defer to the
 * base class.
 */
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;

using GameTest.GameObject.Enemy;
using GameTest.BackGroundManager;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class MeteorEaterGeom : Geometry
    {
        /// <summary>
        /// Source region of the whole sprite in Level.dec10_1, 336 by 306 starting at -1,-1.
        /// </summary>
        Rectangle main;

        /// <summary>
        /// Stays at its default, SpriteEffects.None, for typeNumber1 0 and for any value outside 0
        /// to 3.
        /// </summary>
        SpriteEffects effe;
        public MeteorEaterGeom(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1,typeNumber2)
        {
            main = new Rectangle(-1, -1, 336, 306);
            // The inherited bound rectangle is emptied and the middle, right and left flags
            // cleared; this shape's collision boxes are the OnlyRect pieces registered below.
            BoundRectLeft = new Rectangle();

             midleRect = false;
            rightRect = false;
            leftRect = false;

  #region Rectangles


           OnlyRect oR;
            switch (typeNumber1)
            {
                // Unflipped layout: offsets are in 1600-wide units scaled by Game1.Scaler1600, and
                // each box gets its width and height, e.g. 111 by 126 at the top left.
                case 0:


                    oR = new OnlyRect(position + new Vector2(0,1)*Game1.Scaler1600, speed, 111, 126);
                    // Every piece has isCollideRandomObjects set false before being registered
                    // with the enemy manager.
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                     oR = new OnlyRect(position + new Vector2(112, 0) * Game1.Scaler1600, speed, 111, 292);
                     oR.isCollideRandomObjects = false;
                     Level.StaticEnemyManager.geometries.Add(oR);

                     oR = new OnlyRect(position + new Vector2(71, 127) * Game1.Scaler1600, speed, 40, 47);
                     oR.isCollideRandomObjects = false;
                     Level.StaticEnemyManager.geometries.Add(oR);

                     oR = new OnlyRect(position + new Vector2(223, 51) * Game1.Scaler1600, speed, 77, 64);
                     oR.isCollideRandomObjects = false;
                     Level.StaticEnemyManager.geometries.Add(oR);

                     oR = new OnlyRect(position + new Vector2(223, 115) * Game1.Scaler1600, speed, 111, 178);
                     oR.isCollideRandomObjects = false;
                     Level.StaticEnemyManager.geometries.Add(oR);

                break;
                // Vertical mirror of case 0: a box's Y becomes 292 minus its Y minus its height,
                // e.g. the 111 by 126 box at Y 0 moves to Y 166.
                case 1 :


                    oR = new OnlyRect(position + new Vector2(0, 166) * Game1.Scaler1600, speed, 111, 126);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);


                    oR = new OnlyRect(position + new Vector2(112, 1) * Game1.Scaler1600, speed, 111, 292);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(71, 119) * Game1.Scaler1600, speed, 40, 47);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(223, 178) * Game1.Scaler1600, speed, 77, 64);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(223, 0) * Game1.Scaler1600, speed, 111, 178);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);
                    effe = SpriteEffects.FlipVertically;

                break;
                // Horizontal mirror of case 0: X offsets swap sides, e.g. the 111 by 126 box moves
                // from X 0 to X 223.
                case 2 :


                    oR = new OnlyRect(position + new Vector2(223, 1) * Game1.Scaler1600, speed, 111, 126);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);


                    oR = new OnlyRect(position + new Vector2(111, 0) * Game1.Scaler1600, speed, 111, 292);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(222, 127) * Game1.Scaler1600, speed, 40, 47);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(34, 51) * Game1.Scaler1600, speed, 77, 64);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(0, 115) * Game1.Scaler1600, speed, 111, 178);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);
                    effe = SpriteEffects.FlipHorizontally;

                break;
                // Both mirrors combined: boxes take the X offsets of case 2 and the Y offsets of
                // case 1, and the sprite is flipped both ways.
                case 3:

                    oR = new OnlyRect(position + new Vector2(223, 166) * Game1.Scaler1600, speed, 111, 126);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);


                    oR = new OnlyRect(position + new Vector2(111, 1) * Game1.Scaler1600, speed, 111, 292);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(222, 119) * Game1.Scaler1600, speed, 40, 47);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(34, 178) * Game1.Scaler1600, speed, 77, 64);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);

                    oR = new OnlyRect(position + new Vector2(0, 0) * Game1.Scaler1600, speed, 111, 178);
                    oR.isCollideRandomObjects = false;
                    Level.StaticEnemyManager.geometries.Add(oR);
                    effe = SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically;

                break;
            }

#endregion
            // RectsAdd runs last, once the pieces for the chosen layout are in the manager and the
            // flip is set.
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update( miliseconds);
        }

        public override void DrawAfterRandomDecs(SpriteBatch spriteBatch)
        {
         

            // Drawn at Game1.Scaler1600 with the flip chosen in the constructor so the image
            // matches the box layout, before the base class's own drawing in this pass.
            spriteBatch.Draw(Level.dec10_1, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, effe, 0);

            base.DrawAfterRandomDecs(spriteBatch);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
