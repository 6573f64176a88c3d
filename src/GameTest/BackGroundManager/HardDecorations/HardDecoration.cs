/*
 * Base class for heavier background decorations. It holds a position that scrolls left with the
 * level, plus a set of empty draw hooks, one per render pass, which subclasses override to appear
 * in the passes they need. Update moves the decoration and marks it inactive once it is far enough
 * past the left edge.
 */
using GameTest.Core;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations
{
    class HardDecoration
    {
        protected Vector2 position;
        /// <summary>
        /// Parallax factor applied to Level.additionalOffset; it starts at 0, which keeps the
        /// decoration still unless a subclass sets it.
        /// </summary>
        protected float zSpeed;

        protected int subType;
        /// <summary>
        /// Right extent used by the off-screen check; it stays 0 unless a subclass sets it.
        /// </summary>
        protected int width;

        protected Vector2 addSpeed;

        protected float Scale;

        public bool isActive;

        public int layer;

        public HardDecoration(Vector2 pos, Vector2 addSpeed, int subType)
        {
            position = pos;
            this.subType = subType;
            this.addSpeed = addSpeed;

            isActive = true;
        }

        public virtual void Update(float miliseconds)
        {
            position.X += Level.additionalOffset * zSpeed;
            // Inactive once the right edge, X + width, is more than 200 px left of 0, for example
            // X = -250 with width 40.
            if (position.X + width < -200) isActive = false;
        }

        public virtual void OnceDraw()
        {

        }

        public virtual void Die()
        {

        }

        public virtual void DrawAfterDecorations()
        { }

        public virtual void DrawAfterDecorationsLayer(int layer)
        { }

        public virtual void DrawBtmAdd()
        { }

        public virtual void DrawBtm()
        { }

        public virtual void DrawSubBtm()
        { }

        public virtual void DrawMid()
        { }

        public virtual void DrawMidAfterNull()
        { }

        public virtual void DrawBeforeGamePlay()
        { }

        public virtual void DrawMid2()
        { }

        public virtual void DrawShadowOnMid()
        { }

        public virtual void DrawTop()
        { }

        public virtual void DrawSunMask()
        { }

        public virtual void DrawShadowsOnBack()
        { }

        public virtual void DrawShadowsMask()
        { }

        public virtual void DrawShadowsMidMask()
        { }

        public virtual void DrawSunLightMask254()
        { }

        public virtual void DrawSunLightMask255()
        { }

        public virtual void DrawSunLight254()
        { }

        public virtual void DrawSunLight255()
        { }

        public virtual void DrawMidAfterGeom()
        { }

        public virtual void DrawDistortionMap()
        { }

        public virtual void DrawMid0()
        { }
    }
}
