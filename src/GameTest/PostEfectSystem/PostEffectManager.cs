/*
 * Renders each frame through one of four pipelines chosen by Game1.Graphics, where 0 is marked
 * LOW, 1 MEDIUM and 3 HIGH. The constructor stores the device, sprite batch and sizes in static
 * MethodClass members, allocates most render targets there, and builds effect objects that receive
 * this instance. update advances effect timers and faders: all of them while not paused, and only
 * help, blur and pause noise while paused. DrawSpecialTextures fills auxiliary targets (global
 * map, sun, interface, sun mask, shadow layers) that Draw reads, so it belongs before Draw in a
 * frame. Draw renders the scene into finalRenderTarget or slogenie and runs effect passes. It then
 * composes onto `all` through DrawScenes, applies the colour curve, and puts finalRender on the
 * back buffer with the interface and dark faders on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;
using GameTest.PostEfectSystem.PostEffects;
using GameTest.PostEfectSystem.Objects;
using ZalsaVan;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.GameObject.Player;
using GameTest.GameObject.Interface;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject;

namespace GameTest.PostEfectSystem
{
    /// <summary>
    /// Most state lives in static MethodClass members (graphicDevice, pp, spriteBatch, width,
    /// height and the shared targets), so a second instance would overwrite the first one's device
    /// references and targets.
    /// </summary>
    public class PostEffectManager : MethodClass
    {
        /// <summary>
        /// Reports whether any of the five effects checked by CheckAtleastOne wants to draw;
        /// refreshed in update only while not paused.
        /// </summary>
        public bool AtLeastOne
        {
            get { return atLeastOne; }
        }
        /// <summary>
        /// Starts true, so AtLeastOne reports true until the first unpaused update.
        /// </summary>
        bool atLeastOne = true;

        #region effects

        /// <summary>
        /// These effect objects are created in the constructor; ResetAll replaces eight of them
        /// with new instances, so a reference taken earlier still points to the old object
        /// afterwards.
        /// </summary>
        public Bloom bloom;
        public Blur blur;
        public Shake shake;
        public Distort distort;
        public Noise noise;
        /// <summary>
        /// Built with extra arguments 10 and 8, unlike the other Noise instances, and advanced in
        /// update together with the other effects.
        /// </summary>
        public Noise noiseMap;
        /// <summary>
        /// Advanced in both update branches, so its animation keeps running while paused; drawn in
        /// DrawScenes over the composed frame.
        /// </summary>
        public Noise pauseNoise;
        public Noise distortionNoise;
        public MotionBlur motionBlur;
        public RadialBlur radialBlur;
        public Shadows shadows;
        public Lights lights;
        public Damage damage;
        public ColorCurve colorCurve;

        /// <summary>
        /// Full-size target with preserved contents, used as the scene target by the level 2 and 3
        /// pipelines and then handed on as finalRender.
        /// </summary>
        public RenderTarget2D slogenie;

        /// <summary>
        /// Refreshed by DrawSpecialTextures from Level.lastLevel.DrawSunMask and passed to ppm.Draw
        /// by SunAllDraw.
        /// </summary>
        public RenderTarget2D sunMask;


        public MaskTexture maskTexture;

        #endregion

        #region textures
        /// <summary>
        /// Square target, height by height; DrawSpecialTextures renders the sun into it, and
        /// ResetSunTarget swaps in a new one.
        /// </summary>
        public RenderTarget2D  sunTarget;
        /// <summary>
        /// Static, so it is reached without an instance; a new target is allocated each time the
        /// constructor runs.
        /// </summary>
        public static RenderTarget2D gameIcons;
        /// <summary>
        /// Kept so ResetAll can rebuild the noise effects from the same texture the constructor
        /// used.
        /// </summary>
        private Texture2D noiseText;
        #endregion

        #region Interface

        /// <summary>
        /// Full-window black overlays drawn after everything else in each pipeline whenever their
        /// Alpha is above 0; update advances them by a fixed 16 each call, even while paused, so
        /// their pace follows call count rather than elapsed time.
        /// </summary>
        public Fader allDark;
        public Fader allDark2;

        #endregion

        #region two scene

        /// <summary>
        /// Null after construction; it is updated and drawn only after something assigns it.
        /// </summary>
        public ScenarioTyper scenario;

        /// <summary>
        /// Frame time scaled by Game1.koefAnimation, recomputed at the top of update and passed to
        /// every effect update.
        /// </summary>
        private float miliseconds;

        #endregion

        #region postProcessings
        /// <summary>
        /// ppm holds rays; SunAllDraw renders it into sunMask, and its Scene texture is blended
        /// additively over the background in each pipeline while sun is set.
        /// </summary>
        public PostProcessingManager ppm;
        public CrepuscularRays rays;
        Vector2 rayStartingPos = Vector2.One * 0.5f;
        
        /// <summary>
        /// Gates both the shadow-map pass in DrawSpecialTextures and the ShadowsAfterMask layer in
        /// the level 3 pipeline.
        /// </summary>
        public bool isShadows = true;

        /// <summary>
        /// sunCounter throttles the ray pass: SunAllDraw increments it and fires ppm.Draw when it
        /// reaches sunCounterMax. With Graphics 1 the max is 3, so the counter goes 1, 2, 3, then
        /// resets and draws, giving one ray pass every third frame.
        /// </summary>
        public bool sun = false;
        public float sunCounter = 0;
        public float sunCounterMax;
        #endregion

        #region rectangles
        /// <summary>
        /// dest is the window minus an offsetY band top and bottom. source is a crop of the same
        /// size, and shakeEarth keeps its unshaken origin.
        /// </summary>
        Rectangle dest;
        Rectangle source;
        Rectangle shakeEarth;
        Rectangle allwndAll;
        #endregion AAA

        #region vectors
        /// <summary>
        /// Position of the interface in the final back-buffer pass; in-scene draws add 79 or 80
        /// scaled pixels horizontally, 44 vertically and remove offsetY.
        /// </summary>
        Vector2 interfacePos;
         
        #endregion

        #region booleans
        /// <summary>
        /// Toggled by Pause and Unpause; selects which branch of update runs.
        /// </summary>
        bool updatable = true;
        #endregion

        #region effects
        /// <summary>
        /// Holds Game1.ShadowMidShader for the mid-shadow composite in the level 3 pipeline.
        /// </summary>
        Effect efff;
        #endregion

        #region floats
        float speeder = 4f*Game1.Scaler1600;
        /// <summary>
        /// Mirrors the last SetBrightnees value; GetBright reads colorCurve instead, not this
        /// field.
        /// </summary>
        float bright = 0.5f;
        #endregion

        #region help

        /// <summary>
        /// Optional; when set it is updated in both update branches, drawn in DrawScenes, and its
        /// Birth flag moves the interface from the final pass into the scene.
        /// </summary>
        public Help help;

        #endregion

        /// <summary>
        /// Computed from Game1.windowWidth and windowHeight once, when the instance is created;
        /// used for every full-window draw to the back buffer.
        /// </summary>
        Rectangle AllWindow = new Rectangle(0, 0, Game1.windowWidth, Game1.windowHeight);
        //---------------------------------------------------------------------------------
        public PostEffectManager(GraphicsDevice graphicDevice, SpriteBatch spriteBatch, Game1.VideoSettings videoSettings, Texture2D noiseText)
        {
            // Only the logger call runs before the statics are written; no effect object exists
            // until the targets are allocated below.
            Logger.log(Logger.Log_Type.INFO, "CreatingPostEffectManager", true);
            this.noiseText = noiseText;
            // These static assignments must come first, because every allocation below reads
            // width, height, pp and graphicDevice back from MethodClass.
            MethodClass.videoSettings = videoSettings;

            MethodClass.graphicDevice =graphicDevice;
            MethodClass.pp      =graphicDevice.PresentationParameters;
            MethodClass.spriteBatch = spriteBatch;
            MethodClass.width       =Game1.Width;
            MethodClass.height      =Game1.Height;

            // StartCapture binds this target, and Draw starts each frame with finalRender pointing
            // at it.
            MethodClass.SceneTarget = new RenderTarget2D(graphicDevice, width,height, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.PreserveContents);

            // Sized 987 by 659 at the 1600 scale; DrawSpecialTextures draws the start screen or
            // the global map into it.
            MethodClass.GlobalMap = new RenderTarget2D(graphicDevice, (int)(987* Game1.Scaler1600), (int)(659*Game1.Scaler1600), false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.PreserveContents);
            // ShadowMap, ShadowsMid, ShadowsTexture and ShadowsAfterMask discard contents on
            // rebind. ShadowMapMid, cleared and refilled inside Draw, preserves them.
            MethodClass.ShadowMap = new RenderTarget2D(graphicDevice, width,height, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);
            MethodClass.ShadowMapMid = new RenderTarget2D(graphicDevice, width, height, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.PreserveContents);
            MethodClass.ShadowsMid = new RenderTarget2D(graphicDevice, width, height, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);
            MethodClass.ShadowsTexture = new RenderTarget2D(graphicDevice, width, height, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);
            MethodClass.ShadowsAfterMask = new RenderTarget2D(graphicDevice, width, height, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);


         // No depth buffer, unlike the scene and shadow targets above.
         gameIcons =            new RenderTarget2D(graphicDevice, (int)(510 * Game1.Scaler1600), (int)(110 * Game1.Scaler1600), false, pp.BackBufferFormat, DepthFormat.None);
            // Half the scene size in each dimension, for example 800 by 450 when width and height
            // are 1600 by 900.
            MethodClass.renderTarget1 = new RenderTarget2D(graphicDevice, width / 2, height / 2, false, pp.BackBufferFormat, DepthFormat.None);
            MethodClass.renderTarget2 = new RenderTarget2D(graphicDevice, width / 2, height / 2, false, pp.BackBufferFormat, DepthFormat.None);
            // Scene target of the level 0 and 1 pipelines; levels 2 and 3 draw it into slogenie as
            // a layer over the background and as the fallback picture when no story is playing.
            MethodClass.finalRenderTarget = new RenderTarget2D(graphicDevice, width,height, false, pp.BackBufferFormat, DepthFormat.None);

            MethodClass.renderTargetHd1 = new RenderTarget2D(graphicDevice, width,height, false, pp.BackBufferFormat, DepthFormat.None);
            MethodClass.renderTargetHd2 = new RenderTarget2D(graphicDevice, width,height, false, pp.BackBufferFormat, DepthFormat.None);
            MethodClass.renderTargetHd3 = new RenderTarget2D(graphicDevice, width,height, false, pp.BackBufferFormat, DepthFormat.None);
            
            // Window-sized rather than scene-sized; DrawScenes composes the cropped frame and
            // overlays into `all`.
            MethodClass.all = new RenderTarget2D(graphicDevice, Game1.windowWidth, Game1.windowHeight, false, pp.BackBufferFormat, DepthFormat.None);
            MethodClass.all2 = new RenderTarget2D(graphicDevice, Game1.windowWidth, Game1.windowHeight, false, pp.BackBufferFormat, DepthFormat.None);
            slogenie = new RenderTarget2D(graphicDevice, width, height, false, pp.BackBufferFormat, DepthFormat.None, pp.MultiSampleCount, RenderTargetUsage.PreserveContents);
            MethodClass.MotionBlurTarget = new RenderTarget2D(graphicDevice, width, height, false, pp.BackBufferFormat, DepthFormat.None, pp.MultiSampleCount, RenderTargetUsage.PreserveContents);

            sunMask = new RenderTarget2D(graphicDevice, width, height, false, pp.BackBufferFormat, DepthFormat.None);
            // Sized 455 by 200 at the 1600 scale; DrawSpecialTextures redraws the interface into
            // it on action frames.
            MethodClass.intarfaceTexture = new RenderTarget2D(graphicDevice, (int)(455 * Game1.Scaler1600), (int)(200 * Game1.Scaler1600), false, pp.BackBufferFormat, DepthFormat.None);
            // Uses height for both sides, so it stays square whatever the aspect ratio.
            sunTarget = new RenderTarget2D(graphicDevice, height, height, false, pp.BackBufferFormat, DepthFormat.None, pp.MultiSampleCount, RenderTargetUsage.PreserveContents);

        
            // Effects built with this can reach the targets allocated above, so they are created
            // only after all allocations.
            maskTexture = new MaskTexture(this);
            bloom = new Bloom(this);
            blur = new Blur(this);
            shake = new Shake(this);
            distort = new Distort(this);
            // Three Noise objects share noiseText with the same arguments and differ only in where
            // they are updated and drawn.
            noise = new Noise(noiseText, 1f,0,0);
            noiseMap = new Noise(noiseText,1f,10,8);
            pauseNoise = new Noise(noiseText, 1f, 0, 0);
            motionBlur = new MotionBlur(this);
            distortionNoise = new Noise(noiseText, 1.1f, 0, 0);
            radialBlur = new RadialBlur(this);
            damage = new Damage(this);
            lights = new Lights(this);
            colorCurve = new ColorCurve(this);

            shadows = new Shadows(this);

            // Example: window 1600 by 900 with offsetY 50 gives dest (0, 50, 1600, 800).
            dest = new Rectangle(0,(int)Game1.offsetY, Game1.windowWidth, (int)(Game1.windowHeight-Game1.offsetY*2));
            // Example: window 1600 by 900 with offsetY 50 gives source (80, 45, 1600, 800), a crop
            // starting 1/20 into the picture that shake later shifts.
            source = new Rectangle(Game1.windowWidth / 20, Game1.windowHeight / 20, Game1.windowWidth, (int)(Game1.windowHeight - Game1.offsetY * 2));
            shakeEarth = source;
            // Scaled by Scaler1600 and shifted down by offsetY, so the interface follows the
            // letterbox band.
            interfacePos = new Vector2(-90 * Game1.Scaler1600, -40 * Game1.Scaler1600 + Game1.offsetY);

            allDark = new Fader();
            allDark2 = new Fader();

            ppm = new PostProcessingManager();
            // The ray effect is centred at (0.5, 0.5) and built from the "Textures/flare" asset;
            // ResetAll builds an identical one.
            rays = new CrepuscularRays(Vector2.One * 0.5f, "Textures/flare", 1f, 0.97f, 0.97f, 0.5f, 0.25f);
            ppm.AddEffect(rays);

            scenario = null;
        }

        /// <summary>
        /// Writes brightness to three places; Game1.Brightness keeps integer tenths, so 0.55 gives
        /// (int)5.5 = 5.
        /// </summary>
        public void SetBrightnees(float percent)
        {
            bright = percent;
            Game1.Brightness = (int)(percent * 10);
            colorCurve.Bright = percent;
        }

        /// <summary>
        /// Reads colorCurve.Bright rather than the bright field.
        /// </summary>
        public float GetBright()
        {
            return colorCurve.Bright;
        }


        /// <summary>
        /// Resets five effects in place, keeping the same objects, whereas ResetAll replaces them.
        /// </summary>
        public void Reset()
        {
            
            bloom.Reset();
            shake.Reset();
            noise.Reset();
            pauseNoise.Reset();
            distortionNoise.Reset();
        }

        public void Pause()
        {
            // Switches update to the reduced branch; Draw is unaffected.
            updatable = false;
        }

        public void Unpause()
        {
            updatable = true;
        }

        public Fader BlackFader = new Fader();
        /// <summary>
        /// The dark faders advance before the pause check, so fade-ins and fade-outs complete even
        /// while paused.
        /// </summary>
        public void update(GameTime gameTime)
        {
            // Computed even while paused, because blur, pause noise and help still advance then.
            miliseconds = Game1.ELASPEDMILISECONDS* Game1.koefAnimation;

            Logger.log(Logger.Log_Type.INFO, "PostEffect_UpdateDark", false);
            allDark.Update(16);
            allDark2.Update(16);
           
            if (updatable)
            {
                Logger.log(Logger.Log_Type.INFO, "PostEffect_UpdateAll", false);
                
                noise.Update(miliseconds);
                distortionNoise.Update(miliseconds);
                // Checked after the noise updates but before blur, bloom, motionBlur and the other
                // effects update, so it sees their isDrawable flags as they stood before this
                // frame's step.
                atLeastOne = CheckAtleastOne();
                blur.Update(miliseconds);
                bloom.Update(miliseconds);
                shake.Update(miliseconds);
                motionBlur.Update(miliseconds);
                pauseNoise.Update(miliseconds);
                damage.Update(miliseconds);
                noiseMap.Update(miliseconds);
                // BlackFader advances only while not paused, yet DrawScenes still draws it during
                // pause and death scenes, so it holds its alpha there.
                BlackFader.Update(miliseconds);
                if (scenario != null) scenario.Update(miliseconds);
                if (help != null) help.Update(miliseconds);
            }
            else
            {

                // Paused branch: help, blur and pause noise keep animating, and every other effect
                // freezes.
                if (help != null) help.Update(miliseconds);

                    Logger.log(Logger.Log_Type.INFO, "PostEffect_UpdateBlurPause", false);
                blur.Update(miliseconds);
                pauseNoise.Update(miliseconds);
            }
        }

        public void StartCapture()
        {
            Logger.log(Logger.Log_Type.INFO, "PostEffectManager_StartCapture", false);
            // Binds SceneTarget so scene drawing that follows lands there; StopCapture returns to
            // the back buffer.
            graphicDevice.SetRenderTarget(SceneTarget);
        }
        public void ResetSunTarget()
        {
            // Creates a fresh square target, height by height, reached through Game1.PostEffect
            // rather than this.
            Game1.PostEffect.sunTarget = new RenderTarget2D(graphicDevice, height, height, false, pp.BackBufferFormat, DepthFormat.None, pp.MultiSampleCount, RenderTargetUsage.PreserveContents);

        }
        public void StopCapture()
        {
            // Binding null makes the back buffer the render target again.
            graphicDevice.SetRenderTarget(null);
        }
        private void SunAllDraw()
        {
            // Nothing happens unless sun is set, so sunCounter stays frozen while the sun is off.
            if (sun)
            {
                // Higher settings run the ray pass more often: 0 every fourth frame, 3 every
                // frame; any other value keeps the previous sunCounterMax.
                switch (Game1.Graphics)
                {
                    case 0:
                        sunCounterMax = 4;
                        break;
                    case 1:
                        sunCounterMax = 3;
                        break;
                    case 2:
                        sunCounterMax = 2;
                        break;
                    case 3:
                        sunCounterMax = 1;
                        break;
                }

                sunCounter++;
                // Example with max 4: counter 1, 2, 3 skip, and 4 resets to 0 and draws;
                // DrawSpecialTextures refreshes sunMask when the counter is 3, one step before.
                if (sunCounter >= sunCounterMax)
                {
                    sunCounter = 0;
                    ppm.Draw(sunMask);
                }
            }
        }
        public void Draw()
        {

            // Draw starts by setting finalRender to SceneTarget, then runs four separate Graphics
            // checks; a value outside 0 to 3 matches none and draws nothing this frame.
            Logger.log(Logger.Log_Type.INFO, "PostEffect_StartDraw", false);

        

            //-----------------------------------------------------------------
            finalRender = MethodClass.SceneTarget;


            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw__LightsDraw", false);
            



         // LOW pipeline: everything goes into finalRenderTarget, bloom runs only its DrawFake
         // pass, and no shadow or light layers are used.
         Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw__Slogenie", false);

            //------------------------------------------------------------------------------------------------------------------LOW----------------------------------------------------------------------------------------------------------------------------------------------------------------
            if (Game1.Graphics == 0)
            {

                // Action frames draw the level; other frames draw the story scene into the same
                // target.
                if (Game1.IsAction())
                {
                    // Called before finalRenderTarget is bound, so any target switching inside
                    // ppm.Draw is over before the scene pass starts.
                    SunAllDraw();
                graphicDevice.SetRenderTarget(finalRenderTarget);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                // Black times 0 is fully transparent, so pixels nothing covers keep zero alpha.
                graphicDevice.Clear(Color.Black * 0f);
                
                if (Level.copyBackGroundManager != null)
                {
                    Level.copyBackGroundManager.DrawBackGround(spriteBatch);
                    if(sun)Level.copyBackGroundManager.sun.DrawSunBack();
                    Level.copyBackGroundManager.Draw(spriteBatch);           
                    // The batch is ended and restarted additively so the ray scene brightens the
                    // background, then reopened in alpha blend for the level objects.
                    if (sun)
                    {
                        Game1.spriteBatch.End();
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                        spriteBatch.Draw(ppm.Scene, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), Color.White);
                        Game1.spriteBatch.End();
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                    }
                }

                // Objects from both phases are drawn back to back, with no shadow layer between
                // them at this setting.
                Level.lastLevel.DrawObjectsBeforeShadows();
                Level.lastLevel.DrawAfterShadows(Game1.spriteBatch);
                
                // On level 0 the interface is drawn inside the scene so it passes through the
                // effects, shifted by 79 and 44 scaled pixels and back up by offsetY.
                if (PlayerVariables.currentLvl == 0)
                    if (Game1.IsAction())
                        spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X + 79 * Game1.Scaler1600), (int)(interfacePos.Y + 44 * Game1.Scaler1600 - Game1.offsetY), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));


                Level.copyBackGroundManager.DrawTop();
                Game1.effectManager.DrawAlphaX(Game1.spriteBatch,6);
                radialBlur.DrawRed();

                // A white wash whose alpha is (baseIntensity - 1) / 4: intensity 2 gives 0.25, and
                // 5 gives full white.
                if (bloom.baseIntensity > 1) spriteBatch.Draw(Game1.whiteDot, Helper.FixRect1600(new Rectangle(0, 0, 1800, 1300)), Color.White * ((bloom.baseIntensity-1) / 4));
                


                // Pause, death or a help Birth moves the interface into the scene, outside levels
                // 0 and 1000 and never in the shop; the final pass handles the opposite case.
                if (PlayerVariables.currentLvl != 0 & PlayerVariables.currentLvl != 1000)
                    if (Game1.activeScene == Game1.pauseScene || Game1.activeScene == Game1.deathScene || (help != null && help.Birth))
                        if (Game1.activeScene != Game1.shopScene)
                        {
                            if (Game1.IsAction())
                                spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X + 79 * Game1.Scaler1600), (int)(interfacePos.Y + 44 * Game1.Scaler1600 - Game1.offsetY), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));
                           
                        }

                // Darkens the scene in proportion to BlurAmount / 12; skipped below 1 and at
                // exactly 9.
                if(blur.BlurAmount >=1 && blur.BlurAmount!=9)
                    Game1.spriteBatch.Draw(Game1.blackDot, new Rectangle(0, 0, (int)(1700*Game1.Scaler1600), (int)(1000 * Game1.Scaler1600)), Color.White * (blur.BlurAmount / 12));

                spriteBatch.End();
            }
                else
                {
                    // Cleared to opaque black, unlike the transparent clear of the action path.
                    graphicDevice.SetRenderTarget(finalRenderTarget);
                    graphicDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                    Game1.storyScene.Draw();
                
        
                    spriteBatch.End();
                }

                // This tier calls DrawFake where the others call bloom.Draw; finalRender switches
                // to finalRenderTarget only afterwards.
                bloom.DrawFake();
                finalRender = finalRenderTarget;
                // source is updated after DrawScenes, so the shake offset computed now shifts the
                // crop in the next frame's DrawScenes. Example: base X 80 and shake.vect.X 5 give
                // source.X 85.
                DrawScenes();
                source.X = (int)(shakeEarth.X + shake.vect.X);
                source.Y = (int)(shakeEarth.Y + shake.vect.Y);
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_ColorCurve", false);
                colorCurve.Draw();

                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_AllDark", false);
                // Final pass to the back buffer: whatever finalRender holds after the colour curve
                // is stretched over the whole window.
                graphicDevice.SetRenderTarget(null); 
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                spriteBatch.Draw(finalRender, AllWindow, Color.White);
                // During normal play the interface goes on top of the finished frame at plain
                // interfacePos, untouched by effects.
                if (Game1.activeScene != Game1.pauseScene & Game1.activeScene != Game1.deathScene && PlayerVariables.currentLvl!=0 && PlayerVariables.currentLvl != 1000 && (help == null || !help.Birth))
                    if (Game1.activeScene != Game1.shopScene)
                    {
                        if (Game1.IsAction())
                            spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X), (int)(interfacePos.Y), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));
                    }
                     // Both faders are drawn last so a fade to black covers the interface too.
                     if (allDark.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark.Alpha);
                     if (allDark2.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark2.Alpha);
                spriteBatch.End();

            }
  //--------------------------------------------------------------------------------------------------------MEDUIM--------------------------------------------------------------------------------------------
            if (Game1.Graphics == 1)
            {

                // MEDIUM pipeline: the same layering as LOW, but the batch is always closed after
                // the background and reopened below, and full bloom.Draw runs.
                if (Game1.IsAction())
                {
                    SunAllDraw();
                graphicDevice.SetRenderTarget(finalRenderTarget);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                graphicDevice.Clear(Color.Black * 0f);
                
                if (Level.copyBackGroundManager != null)
                {
                   
                    Level.copyBackGroundManager.DrawBackGround(spriteBatch);
                    if (sun) Level.copyBackGroundManager.sun.DrawSunBack();
                    Level.copyBackGroundManager.Draw(spriteBatch) ;
                    // The batch ends here whether or not sun is set, so the reopen below is needed
                    // in both cases.
                    Game1.spriteBatch.End();
                    if (sun)
                    {
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                        spriteBatch.Draw(ppm.Scene, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), Color.White);
                        Game1.spriteBatch.End();
                    }
                }
                // Reopens alpha blending for the level objects after the background or additive
                // ray pass.
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                Level.lastLevel.DrawObjectsBeforeShadows();


                Level.lastLevel.DrawAfterShadows(Game1.spriteBatch);

                // Unlike LOW, level 1000 also gets the in-scene interface here.
                if (PlayerVariables.currentLvl == 0 || PlayerVariables.currentLvl == 1000)
                    if (Game1.IsAction())
                        spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X + 79 * Game1.Scaler1600), (int)(interfacePos.Y + 44 * Game1.Scaler1600 - Game1.offsetY), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));


                Level.copyBackGroundManager.DrawTop();
                Game1.effectManager.DrawAlphaX(Game1.spriteBatch, 6);
                
                radialBlur.DrawRed();

                // Same white wash as LOW: alpha (baseIntensity - 1) / 4.
                if (bloom.baseIntensity > 1) spriteBatch.Draw(Game1.whiteDot, Helper.FixRect1600(new Rectangle(0, 0, 1800, 1300)), Color.White * ((bloom.baseIntensity-1) / 4));

                if (PlayerVariables.currentLvl != 0 & PlayerVariables.currentLvl != 1000)
                    if (Game1.activeScene == Game1.pauseScene || Game1.activeScene == Game1.deathScene || (help != null && help.Birth))
                        if (Game1.activeScene != Game1.shopScene)
                        {
                            if (Game1.IsAction())
                                spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X + 79 * Game1.Scaler1600), (int)(interfacePos.Y + 44 * Game1.Scaler1600 - Game1.offsetY), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));
                        }

                // Darkens the scene in proportion to BlurAmount / 12 under the same conditions as
                // LOW.
                if (blur.BlurAmount >= 1 && blur.BlurAmount != 9)
                    Game1.spriteBatch.Draw(Game1.blackDot, new Rectangle(0, 0, (int)(1700 * Game1.Scaler1600), (int)(1000 * Game1.Scaler1600)), Color.White * (blur.BlurAmount / 12));


                spriteBatch.End();
                }
                else
                {
                    graphicDevice.SetRenderTarget(finalRenderTarget);
                    graphicDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                    Game1.storyScene.Draw();
               
                    spriteBatch.End();
                }

                // Full bloom pass, where LOW uses DrawFake; finalRender moves to finalRenderTarget
                // afterwards.
                bloom.Draw();
                finalRender = finalRenderTarget;
                DrawScenes();
                // Shake offset for the next frame's crop, as in LOW.
                source.X = (int)(shakeEarth.X + shake.vect.X);
                source.Y = (int)(shakeEarth.Y + shake.vect.Y);
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_ColorCurve", false);
                colorCurve.Draw();


                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_AllDark", false);
                graphicDevice.SetRenderTarget(null);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                spriteBatch.Draw(finalRender, AllWindow, Color.White);

                // Normal-play interface on the finished frame, excluding levels 0 and 1000, the
                // shop, pause, death and help Birth.
                if (Game1.activeScene != Game1.pauseScene & Game1.activeScene != Game1.deathScene && PlayerVariables.currentLvl != 0 && PlayerVariables.currentLvl != 1000 && (help == null || !help.Birth))
                    if (Game1.activeScene != Game1.shopScene)
                    {
                        if (Game1.IsAction())
                            spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X), (int)(interfacePos.Y), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));
                    }
                if (allDark.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark.Alpha);
                if (allDark2.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark2.Alpha);
                spriteBatch.End();

            }
//---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------
            if (Game1.Graphics == 2)
            {

                // Level 2 pipeline: objects are drawn into slogenie first, then lights.DrawLights2
                // runs, then slogenie is cleared and rebuilt with the background under
                // finalRenderTarget.
                if (Game1.IsAction())
                {
                    SunAllDraw();
                    graphicDevice.SetRenderTarget(slogenie);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                // Transparent clear so the object layer keeps alpha where nothing is drawn.
                graphicDevice.Clear(Color.Black * 0f);
                

                
                Level.lastLevel.DrawObjectsBeforeShadows();


                Level.lastLevel.DrawAfterShadows(Game1.spriteBatch);
                spriteBatch.End();
           
                // slogenie is cleared again in the next block, so the objects drawn above reach
                // the frame only through what DrawLights2 does with them before that.
                lights.DrawLights2();
                }
         if (Game1.IsAction())
         {
            // Rebinding and clearing slogenie starts the composite: background first, then the
            // finalRenderTarget layer over it.
            graphicDevice.SetRenderTarget(slogenie);
            graphicDevice.Clear(Color.Black * 0f);
                if (Level.copyBackGroundManager != null)
                {
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                    Level.copyBackGroundManager.DrawBackGround(spriteBatch);
                    if (sun) Level.copyBackGroundManager.sun.DrawSunBack();
                    Level.copyBackGroundManager.Draw(spriteBatch) ;
                    Game1.spriteBatch.End();
                    if (sun)
                    {
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                        // The ray scene is stretched to finalRenderTarget's size with additive
                        // blending over the background.
                        spriteBatch.Draw(ppm.Scene, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), Color.White);
                        Game1.spriteBatch.End();
                    }
                }

                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            
                // finalRenderTarget is laid over the background as one layer, so its transparent
                // pixels let the background show through.
                spriteBatch.Draw(finalRenderTarget, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), Color.White);
            
                // In this tier the in-scene interface also appears on level 0, shifted by 80
                // rather than 79 scaled pixels.
                if (Game1.activeScene == Game1.pauseScene || Game1.activeScene == Game1.deathScene || PlayerVariables.currentLvl ==0 || (help!=null && help.Birth))
                    if (Game1.activeScene != Game1.shopScene)
                    {
                        if (Game1.IsAction())
                            spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X + 80 * Game1.Scaler1600), (int)(interfacePos.Y + 44 * Game1.Scaler1600 - Game1.offsetY), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));
                        
                    }

                    // Collision rectangles are drawn only in non-release builds with
                    // Game1.DrawCollisionEffects set.
                    if (!Program.RELEASE && Game1.DrawCollisionEffects) Game1.effectManager.DrawCollissonRects(spriteBatch);
                    
            
                spriteBatch.End();
              
            // From here the effect chain and DrawScenes work on slogenie.
            finalRender = slogenie;
         }
         else
         {
            // Off the action scene: with no story playing, the last finalRenderTarget contents are
            // shown; otherwise the story scene draws.
            graphicDevice.SetRenderTarget(slogenie);
                graphicDevice.Clear(Color.Black);
                spriteBatch.Begin();
                if (Game1.storyScene.storyType == StoryScene.StoryType.None)
                    spriteBatch.Draw(finalRenderTarget,new Rectangle(0,0,finalRenderTarget.Width, finalRenderTarget.Height),Color.White);
                else
                Game1.storyScene.Draw();     
                spriteBatch.End();
                finalRender = slogenie;

            }

                // Effect order is distort, blur, radial blur, then bloom, each working on
                // finalRender.
                distort.Draw();
                blur.Draw();
                radialBlur.Draw();
                bloom.Draw();

                // The composition and the shake offset for the next frame work the same way as in
                // the lower tiers.
                DrawScenes();
                source.X = (int)(shakeEarth.X + shake.vect.X);
                source.Y = (int)(shakeEarth.Y + shake.vect.Y);
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_ColorCurve", false);
                colorCurve.Draw();


                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_AllDark", false);
                graphicDevice.SetRenderTarget(null);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                spriteBatch.Draw(finalRender, AllWindow, Color.White);


                // Normal-play interface on the finished frame; this tier does not exclude level
                // 1000.
                if (Game1.activeScene != Game1.pauseScene & Game1.activeScene != Game1.deathScene &&PlayerVariables.currentLvl != 0 && (help == null || !help.Birth))
                    if (Game1.activeScene != Game1.shopScene)
                    {
                        if (Game1.IsAction())
                            spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X), (int)(interfacePos.Y), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));

                    }
                if (allDark.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark.Alpha);
                if (allDark2.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark2.Alpha);
                spriteBatch.End();
            }
//------------------------------------------------------------------------------------------------HIGH---------------------------------------------------------------------------------------------------------
            if (Game1.Graphics == 3)
            {


            // HIGH pipeline: like level 2, plus the offset shadow layer, the mid-shadow mask and
            // shader pass, and motion blur during action.
            if (Game1.IsAction())
            {
                SunAllDraw();
                graphicDevice.SetRenderTarget(slogenie);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                graphicDevice.Clear(Color.Black * 0f);
            

                Level.lastLevel.DrawObjectsBeforeShadows();

           
                // Shadows sit between the two object phases and are offset by 27 scaled pixels in
                // both axes, so after-shadow objects draw over them.
                if (isShadows) spriteBatch.Draw(ShadowsAfterMask, new Rectangle((int)(27*Game1.Scaler1600), (int)(27 * Game1.Scaler1600), finalRenderTarget.Width, finalRenderTarget.Height), Color.White);
                Level.lastLevel.DrawAfterShadows(Game1.spriteBatch);
                spriteBatch.End();

                lights.DrawLights2();
                 // ShadowMapMid is rebuilt here each action frame, while isShadowsMid holds, and
                 // is read through texture slot 9 in the composite below.
                 if(Level.isShadowsMid)
                {
                    graphicDevice.SetRenderTarget(ShadowMapMid);
                    graphicDevice.Clear(Color.Black * 0f);

                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                    Level.copyBackGroundManager.DrawShadowsMidMask();
                    Level.lastLevel.DrawShadowsMidMask(Game1.spriteBatch);
                    spriteBatch.End();
                }
            }
            if (Game1.IsAction())
            {

            graphicDevice.SetRenderTarget(slogenie);
            graphicDevice.Clear(Color.Black * 0f);
                if (Level.copyBackGroundManager != null)
                {
                    // Begin with no arguments uses deferred sorting and alpha blending, as the
                    // other tiers request explicitly.
                    spriteBatch.Begin();
                    Level.copyBackGroundManager.DrawBackGround(spriteBatch);
                    if (sun) Level.copyBackGroundManager.sun.DrawSunBack();
                    Level.copyBackGroundManager.Draw(spriteBatch) ;
                    spriteBatch.End();
                    if (sun)
                    {
                        Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                        spriteBatch.Draw(ppm.Scene, new Rectangle(0, 0, finalRenderTarget.Width,finalRenderTarget.Height), Color.White);
                        Game1.spriteBatch.End();
                    }
                }
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            
                // Composites finalRenderTarget over the background, as in level 2.
                spriteBatch.Draw(finalRenderTarget, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), Color.White);

                    if (!Program.RELEASE && Game1.DrawCollisionEffects) Game1.effectManager.DrawCollissonRects(spriteBatch);
                    // The batch must end so the mid-shadow pass can begin with the shader; slot 9
                    // is set before Begin, and the sprite batch binds only the texture passed to
                    // Draw.
                    if (Level.isShadowsMid)
                    {
                        spriteBatch.End();


                        efff = Game1.ShadowMidShader;
                        
                        graphicDevice.Textures[9] = ShadowMapMid;
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, efff);
                        
                        
                        spriteBatch.Draw(ShadowsMid, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), Color.White);

                        spriteBatch.End();

                        // Reopens plain alpha blending for the interface that follows.
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                    }

                // In-scene interface for pause, death, level 0 or help Birth, outside the shop,
                // using the same shift as level 2.
                if (Game1.activeScene == Game1.pauseScene || Game1.activeScene == Game1.deathScene || PlayerVariables.currentLvl==0 || (help != null && help.Birth))
                    if (Game1.activeScene != Game1.shopScene)
                    {
                        if (Game1.IsAction())
                            spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X + 80 * Game1.Scaler1600), (int)(interfacePos.Y + 44 * Game1.Scaler1600 - Game1.offsetY), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));
                        
                    }

                spriteBatch.End();
                finalRender = slogenie;
            }
            else
            {
                // Non-action frames: same story or last-frame fallback as level 2.
                graphicDevice.SetRenderTarget(slogenie);
                graphicDevice.Clear(Color.Black);
                spriteBatch.Begin();
                if (Game1.storyScene.storyType == StoryScene.StoryType.None)
                    spriteBatch.Draw(finalRenderTarget,new Rectangle(0,0,finalRenderTarget.Width, finalRenderTarget.Height),Color.White);
                else
                Game1.storyScene.Draw();     
                spriteBatch.End();
                finalRender = slogenie;

            }

            // Motion blur runs only on action frames and before the other effects; the rest of the
            // chain matches level 2.
            if (Game1.IsAction())motionBlur.Draw();
            distort.Draw();
            blur.Draw();
            radialBlur.Draw();
            bloom.Draw();

                // The composition and the shake offset for the next frame work the same way as in
                // the lower tiers.
                DrawScenes();
                source.X = (int)(shakeEarth.X + shake.vect.X);
                source.Y = (int)(shakeEarth.Y + shake.vect.Y);
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_ColorCurve", false);
                colorCurve.Draw();


                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_AllDark", false);
                graphicDevice.SetRenderTarget(null);
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                spriteBatch.Draw(finalRender, AllWindow, Color.White);
                // Normal-play interface on the finished frame, with the same conditions as level
                // 2.
                if (Game1.activeScene != Game1.pauseScene & Game1.activeScene != Game1.deathScene && PlayerVariables.currentLvl != 0 && (help == null || !help.Birth))
                    if (Game1.activeScene != Game1.shopScene)
                    {
                        if (Game1.IsAction())
                            spriteBatch.Draw(intarfaceTexture, new Rectangle((int)(interfacePos.X), (int)(interfacePos.Y), intarfaceTexture.Width, intarfaceTexture.Height), Color.White * (0.65f + 0.35f * (1f - Game1.interFaceManager.transparencyAllFader.Alpha)));

                    }
                if (allDark.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark.Alpha);
                if (allDark2.Alpha > 0) spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark2.Alpha);
                spriteBatch.End();

            }

        }

        /// <summary>
        /// Re-presents the previous finalRender without any rendering and draws only allDark over
        /// it; allDark2 and the interface are left off.
        /// </summary>
        public void DrawSkipFrame()
        {
            graphicDevice.SetRenderTarget(null);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            spriteBatch.Draw(finalRender, AllWindow, Color.White);
            spriteBatch.Draw(Game1.blackDot, AllWindow, Color.White * allDark.Alpha);
            spriteBatch.End();
        }
        //-------------------
        public void DrawScenes()
        {

            // Composes the frame into `all`: the shaken crop of finalRender, the noise layers and
            // the black fader, then additive warnings, then dialogs, scene overlays, help, film
            // borders, scenario and the cursor, in that stacking order.
            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_Scenes", false);
            //-----------------
            graphicDevice.SetRenderTarget(all);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            graphicDevice.Clear(Color.Black);

            // Copies the source crop into dest; because source is shifted by shake between frames,
            // the whole picture moves inside the window.
            spriteBatch.Draw(finalRender, dest, source, Color.White);

            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_noise", false);
            noise.Draw();

            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_pausenoise", false);
            pauseNoise.Draw();

            // The black fader is drawn over the full window width and Game1.Height, only on
            // action, pause or death scenes.
            if (BlackFader.Alpha > 0 && Game1.IsActionScenePauseOrDeath())
                Game1.spriteBatch.Draw(Game1.blackDot, new Rectangle(0,0,Game1.windowWidth, Game1.Height), Color.White*BlackFader.Alpha);
            

            Game1.spriteBatch.End();

             // Warnings are drawn additively in their own batch; the batch then reopens in alpha
             // blend for the dialogs.
             Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

             Game1.interFaceManager.DrawWarning();

             Game1.spriteBatch.End();
             Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            

             Game1.interFaceManager.DrawDialogs();


             if (Game1.ShowAllSceneBack)
             {
                 Game1.allSceneBack.Draw2();
             }
             //-------------------------------------
             if (Game1.activeScene == Game1.shopScene)
             {
                 // Black borders are added only when the window is not in the standard proportion.
                 if (!Game1.StandartProportion) Helper.DrawBlackBorders(Game1.blackDot);
                 Game1.shopScene.Draw2();
             }


            
             
             
             if (Game1.activeScene == Game1.startScene)
             {
                 if (!Game1.StandartProportion) Helper.DrawBlackBorders(Game1.blackDot);
                 Game1.startScene.Draw2();
             }
             if (Game1.activeScene == Game1.globalMapScene)
             {
                 if (!Game1.StandartProportion) Helper.DrawBlackBorders(Game1.blackDot);
                 Game1.globalMapScene.Draw2();
             }


             // Both are called whichever scene is active.
             Game1.pauseScene.Draw2();
             Game1.deathScene.Draw2();

             // allSceneBack's top layers go over the start and map scenes, and DrawTopAlways also
             // over the shop.
             if (Game1.activeScene == Game1.startScene || Game1.activeScene == Game1.globalMapScene) Game1.allSceneBack.DrawTop();
             if (Game1.activeScene == Game1.startScene || Game1.activeScene == Game1.globalMapScene || Game1.activeScene == Game1.shopScene) Game1.allSceneBack.DrawTopAlways();


             if (help != null) help.Draw();

             // Film borders are drawn only on levels 201 and 202 while an action, pause or death
             // scene is active.
             if (Game1.IsActionScenePauseOrDeath() && (PlayerVariables.currentLvl == 201 || PlayerVariables.currentLvl == 202))
             {
                 Helper.DrawFilmBorders(Game1.blackDot);

             }

             if (scenario != null) scenario.Draw();

             // The cursor is drawn last so it stays above every overlay.
             Game1.cursor.Draw();

             spriteBatch.End();
        }

        public void DrawFinal()
        {
        }
        /// <summary>
        /// Returns true as soon as one of bloom, blur, distort, motionBlur or radialBlur has
        /// isDrawable set; other effects do not count.
        /// </summary>
        bool CheckAtleastOne()
        {
            if (bloom.isDrawable) return true;
            else if (blur.isDrawable) return true;
            else if (distort.isDrawable) return true;
            else if (motionBlur.isDrawable)return true;
            else if (radialBlur.isDrawable)return true;
            else return false;
        }
        public void ResetAll()
        {
            // Eight effects are replaced with new instances. maskTexture, lights, colorCurve,
            // shadows, pauseNoise and noiseMap stay as they are, and damage is only reset.
            bloom = new Bloom(this);
            blur = new Blur(this);
            shake = new Shake(this);
            distort = new Distort(this);
            noise = new Noise(noiseText, 1f, 0,0);
            distortionNoise = new Noise(noiseText, 1.1f, 0, 0);
            motionBlur = new MotionBlur(this);
            radialBlur = new RadialBlur(this);
           
            // ppm and rays are rebuilt with the constructor's arguments, dropping any ray state
            // built up so far.
            ppm = new PostProcessingManager();
            rays = new CrepuscularRays(Vector2.One * 0.5f, "Textures/flare", 1f, 0.97f, 0.97f, 0.5f, 0.25f);
            ppm.AddEffect(rays);
            damage.Reset();
        }
        //--------------------------
       
       public void DrawSpecialTextures()
       {
           //---------------
           if (Game1.activeScene == Game1.startScene)
           {
               // For the start scene, DrawSpecialTextures draws its screen into GlobalMap on an
               // opaque black clear; the map scene below uses the same target.
               graphicDevice.SetRenderTarget(GlobalMap);
               graphicDevice.Clear(Color.Black);
               spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
               Game1.startScene.ekran.DrawEkranS();
               spriteBatch.End();
              
           }
           //---------------
           if (Game1.activeScene == Game1.globalMapScene)
           {
               graphicDevice.SetRenderTarget(GlobalMap);
               // The map scene clears GlobalMap to the colour (1, 5, 17) rather than black before
               // drawing the map.
               graphicDevice.Clear(new Color( 1, 5, 17));
               spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
               Game1.globalMapScene.ekran.DrawMap();
               spriteBatch.End();
           }
           //--------------
           if (Game1.IsAction())
           {
               // Runs on action frames only; copyBackGroundManager is used without a null check,
               // unlike in Draw.
               Level.copyBackGroundManager.DrawSpecialTextures();
     
               if (sun)
               {
                   // Redrawn on the frame before SunAllDraw fires. With max 3, the sun is drawn
                   // when the counter is 2, and Draw then raises it to 3 and runs the ray pass.
                   if (sunCounter == sunCounterMax - 1)
                   {
                       graphicDevice.SetRenderTarget(sunTarget);
                       graphicDevice.Clear(Color.Black * 0f);
                       Level.copyBackGroundManager.DrawSun();

                   }
               }

               // Cleared to transparent every action frame; in the shop it stays empty, so the
               // interface draws in Draw show nothing.
               graphicDevice.SetRenderTarget( intarfaceTexture);
               graphicDevice.Clear(Color.Transparent);
               if (Game1.activeScene != Game1.shopScene)
               {
                   spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                   Game1.interFaceManager.Draw();
                   spriteBatch.End();
               }

                   // Graphics >= 0 admits every setting. The refresh is keyed to sunCounter, which
                   // changes only in SunAllDraw while sun is set.
                   if (Game1.Graphics >= 0)
                   {
                       if (sunCounter == sunCounterMax-1)
                       {
                           graphicDevice.SetRenderTarget(sunMask);
                           graphicDevice.Clear(Color.Black * 0f);
                           spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                           Level.lastLevel.DrawSunMask();
                           spriteBatch.End();
                          
                       }
                   }
           }
               // The shadow layers are built only at setting 3 with isShadows set, matching where
               // Draw uses them.
               if (Game1.Graphics > 2)
                   if (isShadows)
                   {
                       if (Game1.IsAction())
                       {
                           // Fills the shadow map first, then the optional mid-shadow layer, then
                           // the shadow texture, so shadows.Draw runs after all of them exist.
                           graphicDevice.SetRenderTarget(ShadowMap);
                           graphicDevice.Clear(Color.Black * 0f);
                           spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                           Level.lastLevel.DrawShadomMap();
                           spriteBatch.End();
                           

                           // ShadowsMid is filled only while isShadowsMid holds, the same flag
                           // that gates its use in the level 3 composite.
                           if(Level.isShadowsMid)
                           {
                                 graphicDevice.SetRenderTarget(ShadowsMid);
                           graphicDevice.Clear(Color.Black * 0f);
                           spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                           Level.lastLevel.DrawShadowOnMid(Game1.spriteBatch);
                           spriteBatch.End();
                           }

                           //-----------
                           graphicDevice.SetRenderTarget(ShadowsTexture);
                           graphicDevice.Clear(Color.Black * 0f);
                           // Each shadow target is cleared to transparent before drawing, so stale
                           // shadows never carry over between frames.
                           spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                           Level.lastLevel.DrawShadows(Game1.spriteBatch);
                           spriteBatch.End();
                           //----------
                           shadows.Draw();
                       }
                       //----------
                   }

       }
    }
}
