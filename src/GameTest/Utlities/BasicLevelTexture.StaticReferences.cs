/*
 * Declares static fields shared across this partial class: a scratch rectangle and vectors, public
 * X and Y flip flags with origin variants, a mode switch, and two sprite-effect values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.Utlities
{
    internal static partial class BasicLevelTexture
    {
        #region STATIC REFERENCES
        static Rectangle rectText;
        static Vector2 newPlacemnt;
        /// <summary>
        /// These public flags start false and stay set until a caller resets them.
        /// </summary>
        public static bool FlipY = false;
        public static bool FlipYOrigin = false;
        static Vector2 result;
        public static bool FlipX = false;
        public static bool FlipXOrigin = false;

        public static bool newSystem = false;
        static SpriteEffects spriteEffects;
        static SpriteEffects TmpSpriteEffects;

        static Vector2 rOrigin;
        #endregion
    }
}
