/*
 * Renders the effect manager's lighting passes and bullet collision outlines. DrawLightMap fills
 * four render targets in a fixed order. First come two additive light layers for alpha effects
 * whose layerDepth is 255 and then 254, each with level and boss lights added while the game is in
 * action. Then come two alpha-blended masks that the level draws. Each finished target is handed
 * to Game1 for later compositing. DrawCollissonRects outlines active bullets when
 * DrawCollisonRects is set, and GetLastCreated exposes the stored LastEffect.
 */
namespace ParticleSystem.ParticleSys
{
    using GameTest;
    using GameTest.Core;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;

    public partial class EffectManager : IDisposable
    {
        public void WhoIsActive()
        {
            for (int i = 0; i < AdditiveBulletsList.Count; i++)
                if (AdditiveBulletsList[i].IsActiveManager)
                {
                }

            for (int i = 0; i < DistortList.Count; i++)
                if (DistortList[i].IsActiveManager)
                {
                }

            for (int i = 0; i < AlphaList.Count; i++)
                if (AlphaList[i].IsActiveManager)
                {
                }

            for (int i = 0; i < AdditiveEffectsList.Count; i++)
                if (AdditiveEffectsList[i].IsActiveManager)
                {
                }
        }

        /// <summary>
        /// Does nothing when Nodraw is set. Each pass sets its target, clears it and runs its own
        /// Begin/End pair. A Deferred batch only submits its sprites at End, so ending before the
        /// next SetRenderTarget keeps every sprite in the target it was meant for.
        /// </summary>
        public void DrawLightMap(SpriteBatch spriteBatch)
        {
            if (!Nodraw)
            {
                Logger.log(Logger.Log_Type.INFO, "DrawLightMap", false);

                // Records the first currently bound target in oldRenderTarget before the passes
                // replace it, or null when none is bound (the back buffer); the cast expects that
                // binding to be a RenderTarget2D.
                if (Game1.graphicDevice.GetRenderTargets().Length>0)
                    oldRenderTarget = (RenderTarget2D)Game1.graphicDevice.GetRenderTargets()[0].RenderTarget;
                else
                    oldRenderTarget = null;

                Game1.graphicDevice.SetRenderTarget(renderTargetLights);
                // Black scaled by zero is fully transparent, so untouched pixels add no light and
                // the masks start empty.
                Game1.graphicDevice.Clear(Color.Black * 0.0f);
                // Additive blending lets overlapping lights brighten each other instead of
                // covering one another.
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                #region 255

                // Only active, drawable alpha effects on depth 255 reach this target, each drawn
                // through Draw and then Draw2. Depth 254 gets its own pass below, and other depths
                // are not drawn in this method.
                for (int i = 0; i < AlphaList.Count; i++)
                    if (AlphaList[i].layerDepth == 255 && AlphaList[i].IsActive && AlphaList[i].IsDrawble)
                    {
                        AlphaList[i].Draw(spriteBatch, 1.0f, 1.0f);
                        AlphaList[i].Draw2();
                    }

                // Level and boss lights are added only while Game1.IsAction() holds; otherwise the
                // target holds just the particle lights.
                if (Game1.IsAction())
                {
                    Level.lastLevel.DrawLight255();
                    if (Level.isLevelWithBoss)
                        Level.CopyBoss.DrawLights255();
                }

                spriteBatch.End();
                // Game1 keeps a reference to the target itself, so it sees whatever this pass last
                // drew into it.
                Game1.lightTexture = renderTargetLights;

                #endregion 255

                #region 254

                Game1.graphicDevice.SetRenderTarget(renderTargetLights2);
                Game1.graphicDevice.Clear(Color.Black * 0.0f);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

                for (int i = 0; i < AlphaList.Count; i++)
                    if (AlphaList[i].layerDepth == 254 && AlphaList[i].IsActive && AlphaList[i].IsDrawble)
                    {
                        AlphaList[i].Draw(spriteBatch, 1.0f, 1.0f);
                        AlphaList[i].Draw2();
                    }

                if (Game1.IsAction())
                {
                    Level.lastLevel.DrawLight254();
                    if (Level.isLevelWithBoss)
                        Level.CopyBoss.DrawLights254();
                }
                spriteBatch.End();
                Game1.lightTexture2 = renderTargetLights2;

                #endregion 254

                #region lightMask254

                Game1.graphicDevice.SetRenderTarget(lightMask254);
                Game1.graphicDevice.Clear(Color.Black * 0.0f);
                // The masks use alpha blending rather than additive, so later mask sprites cover
                // earlier ones.
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                if (Game1.IsAction())
                {
                     Level.lastLevel.DrawLightMask254(Game1.spriteBatch);                 
                }

                spriteBatch.End();
                Game1.Lights254Mask = lightMask254;

                #endregion lightMask254

                #region lightMask255

                Game1.graphicDevice.SetRenderTarget(lightMask255);
                Game1.graphicDevice.Clear(Color.Black * 0.0f);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                if (Game1.IsAction())
                    Level.lastLevel.DrawLightMask255(Game1.spriteBatch);

                spriteBatch.End();
                Game1.Lights255Mask =lightMask255;

                #endregion lightMask255
            }
        }

        public void DrawCollissonRects(SpriteBatch spriteBatch)
        {
            // n is recalculated for each active, drawable bullet whether or not outlines are
            // enabled.
            for (int i = 0; i < ActiveBulletsList.Count; i++)
                if (ActiveBulletsList[i].IsActive && ActiveBulletsList[i].IsDrawble)
                {
                    n = ActiveBulletsList[i].rotatedRectangle.GetStandertRectangleOrigined();
                    if (DrawCollisonRects)
                    {
                        // Bullets not marked normalyRotated are drawn into the origin-adjusted
                        // rectangle with the shape's rotation and a fixed origin. The others use
                        // CalculateBoundRect, unrotated, with a top-left origin. Both draw
                        // boundRectTexture from Game1.Effects in white at layer depth 1.
                        if (!ActiveBulletsList[i].normalyRotated)
                            spriteBatch.Draw(Game1.Effects, n, boundRectTexture, Color.White,
                                             ActiveBulletsList[i].rotatedRectangle.Rotation,
                                             new Vector2(64f, 64f), SpriteEffects.None, 1);
                        else
                            spriteBatch.Draw(Game1.Effects,ActiveBulletsList[i].CalculateBoundRect, boundRectTexture,
                                             Color.White,
                                             0f,
                                             new Vector2(0f, 0f), SpriteEffects.None, 1);
                    }
                }
        }

        /// <summary>
        /// Returns the LastEffect field as stored, with no check on its value.
        /// </summary>
        public BaseEf GetLastCreated()
        {
            return LastEffect;
        }
    }
}
