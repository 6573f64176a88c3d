/*
 * A static platform of level geometry. It draws one fixed region of the shared level texture at
 * its position, scaled by Game1.Scaler1600, and leaves motion and collision to Geometry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanPlatformArmy : Geometry
    {
        Rectangle main;

        public HumanPlatformArmy(Vector2 position, Vector2 speed, int number, int typeNumber1=0, int typeNumber2=0):base(position,speed,number,typeNumber1,typeNumber2)
        {
            main = new Rectangle(1044, 355, 575, 93).FixFlickRect();
            // Only the left bound rectangle is used; midleRect and rightRect are switched off
            // before RectsAdd registers the rects.
            BoundRectLeft = new Rectangle(6, 18, 561, 47).FixRect1600();
            midleRect = false;
            rightRect = false;
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelGeometryTexture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, 0, 0f);
            base.Draw(spriteBatch);
        }


    }
}
