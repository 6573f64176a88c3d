/*
 * Calls AudioManager.StartTrack once, the first time the player's bounding rectangle touches a
 * rectangle whose width and height come from the constructor and are scaled like other geometry.
 * The first parameter is passed as the track type and the second is passed along unchanged. All
 * three rectangle flags are turned off for this geometry.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GameTest.GameObject.Geometries
{
    class SoundTrigerRect : Geometry
    {
        Rectangle trigerRectangle;

        int SoundType;
        int parametr2;


        /// <summary>
        /// Latches after the first touch, so StartTrack is called at most once per instance.
        /// </summary>
        bool trigered;

        public SoundTrigerRect(Vector2 position, Vector2 speed, int w, int h, int param1, int param2)
            : base(position, speed, 0, 0, 0)
        {
            midleRect = false; rightRect = false; leftRect = false;

            SoundType = param1;
            parametr2 = param2;

            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = (int)(w * Game1.Scaler1600);
            BoundRectLeft.Height = (int)(h * Game1.Scaler1600);

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);

            // The intersection is checked every frame until the first touch; after that the check
            // is skipped.
            if (!trigered)
                if (Level.playerCopy.BoundRect.Intersects(BoundRectLeft))
                {
                    trigered = true;
                    AudioManager.StartTrack(SoundType, parametr2);
                }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
