/*
 * Defines the lid of the dome, which HumanGeomCupol creates and turns. It keeps no timing of its
 * own, only the angle passed to SetRotation, and Draw crops and rotates its sprite by that angle.
 * Its collision box is the sprite's scaled rectangle at zero offset, cut to three quarters of its
 * width.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomCupol2 : Geometries.Robots.GeometryDecorations.Robots.Big.DestructableGeom
    {
        Texture2D texture;
        float Scale;
        Rectangle dif;
        SpriteEffects spriteEffects = SpriteEffects.None;
        Vector2 origin;
        float rotation;

        public HumanGeomCupol2(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            dif=sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.kypol2);

            origin.X =0;
            // The lid pivots on its bottom-left corner.
            origin.Y = sourceMain.Height * Game1.Scaler1600;


            this.BoundRectLeft = Utlities.Helper.FixRect1600(sourceMain);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = (int)(BoundRectLeft.Width * 0.75f);
            this.midleRect = false;
            this.rightRect = false;
            this.leftRect = false;
            hpLeft = 1500900;
            RectsAdd();
        }

        /// <summary>
        /// HumanGeomCupol calls this on every update with a value from 0 to about 1.57.
        /// </summary>
        public void SetRotation(float r)
        {
            rotation = r;

        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Width = default × (1 - rotation / 2), so at 1.57 a width of 100 becomes 21,
            // narrowing the lid as it lifts.
            sourceMain.Width = (int)(dif.Width- dif.Width*rotation/2);

            spriteBatch.Draw(texture, position+origin*Game1.Scaler1600, sourceMain,
         Color.White, rotation,
         origin, Scale, spriteEffects, 0);
        }
    }
}
