/*
 * Runs a level checkpoint that fires once when the player's bounds first meet its left trigger
 * rectangle. On that first contact it plays a sound, raises the player's health to a floor set by
 * difficulty, saves the checkpoint and sets PlayerVariables.CheckPoint to 1. The constructor
 * chooses sprite regions and offsets by level and stores the instance in ObjectReal. It also keeps
 * its X in globalX and, for listed levels, clears ScoreSpellManager flags. DestructableGeom reads
 * ObjectReal, globalX and those flags to decide whether its score also counts toward
 * ScoreSpellManager.addpoints. DrawOwn ends and restarts the caller's SpriteBatch, so it must be
 * called inside an open Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.GameObjectManager;
namespace GameTest.GameObject.Geometries.Robots {
    class CheckPointTrigerRect :  Geometry {
        Rectangle trigerRectangle;

        /// <summary>
        /// Starts at 1900 scaled, the same value ScoreSpellManager.Reset restores. Each constructor
        /// and Update overwrite it with the checkpoint's current X, so geometry built later
        /// compares its spawn X against it.
        /// </summary>
        public static int globalX = (int)(1900 * Game1.Scaler1600);
        /// <summary>
        /// Holds the most recently constructed checkpoint. DestructableGeom only runs its
        /// checkpoint comparisons while this is non-null.
        /// </summary>
        public static CheckPointTrigerRect ObjectReal;

        /// <summary>
        /// Latches true on the first player contact and is never cleared here. It also selects the
        /// "after" sprite regions in DrawOwn.
        /// </summary>
        bool trigered;

        /// <summary>
        /// One-shot guard so the non-release block in Update runs at most once per instance.
        /// </summary>
        bool ppp;


        /// <summary>
        /// Source regions in Game1.objectsTexture. The line uses liners before the trigger and
        /// lines after it, and the caps use blocks. The cap glows use glowss before the trigger and
        /// glows after it.
        /// </summary>
        Rectangle liners = new Rectangle(1376, 936, 120, 798);
        Rectangle lines = new Rectangle(1251, 557, 120, 798);
        Rectangle blocks = new Rectangle(1392, 563, 165, 120);
        Rectangle glows = new Rectangle(1416, 710, 106, 107);
        Rectangle glowss = new Rectangle(1537, 949, 106, 107);


        /// <summary>
        /// Draw offsets added to pp in DrawOwn, already scaled by Game1.Scaler1600 at field
        /// initialization.
        /// </summary>
        Vector2 linePos = new Vector2(22, 70) * Game1.Scaler1600;
        Vector2 blockTopPos = new Vector2(0, -16) * Game1.Scaler1600;
        Vector2 blockTopGlowPos = new Vector2(30, -16) * Game1.Scaler1600;
        Vector2 blockBtmPos = new Vector2(0, 811) * Game1.Scaler1600;
        Vector2 blockBtmGlowPos = new Vector2(30, 811 + 13) * Game1.Scaler1600;


        Fader glowFader = new Fader();

        public CheckPointTrigerRect(Vector2 position, Vector2 speed, int w, int h)
            : base(position, speed, 0, 0, 0) {
            // Levels above 14 replace the cap and glow regions and all offsets; the two line
            // regions stay the same.
            if (PlayerVariables.currentLvl >14)
            {
                blocks = new Rectangle(1594, 561, 164, 130);
                glows = new Rectangle(1589, 722, 220, 128);
                glowss = new Rectangle(1676, 939, 220, 128);


                linePos = new Vector2(22 + 29, 73) * Game1.Scaler1600;
                blockTopPos = new Vector2(28, -16) * Game1.Scaler1600;
                blockTopGlowPos = new Vector2(28 - 28, -15) * Game1.Scaler1600;
                blockBtmPos = new Vector2(28, 811 - 7) * Game1.Scaler1600;
                blockBtmGlowPos = new Vector2(28 - 28, 811 - 7) * Game1.Scaler1600;
            }
            
            // Only BoundRectLeft is used as the trigger. Its size is w and h scaled, for example w
            // = 100 with a scaler of 0.5 gives a width of 50.
            midleRect = false;
            rightRect = false;
            leftRect = false;
            ObjectReal =this;
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = (int)( w * Game1.Scaler1600) ;
            BoundRectLeft.Height = (int)(h * Game1.Scaler1600) ;


            


            // Level 12 clears both addenemy and addgeom, while the listed levels clear only
            // addgeom. The flags stay cleared until ScoreSpellManager.Reset. Any DestructableGeom
            // built while addgeom is false sets makeAddScore to true.
            switch (PlayerVariables.currentLvl )
            {
                case 12:
                    {
                        ScoreSpellManager.addenemy = false;
                        ScoreSpellManager.addgeom = false;
                    } break;
                case 4:case 5:case 6:case 7:case 8:case 9:case 10:case 16:case 17: case 18: case 19: case 21: {
                        ScoreSpellManager.addgeom = false;
                        } break;
            }

            RectsAdd();

            // The fader's Alpha multiplies every glow color in DrawOwn, and Update advances it
            // every frame whether or not the checkpoint has fired.
            glowFader.Start(0.005f, true, 0, 0, 0.75f, 1);

            globalX = (int)(position.X);

            // Gives the bounds their final world position: each offset plus position overwrites
            // the zero X and Y set earlier, while the left size set above is kept.
            BoundRectLeft.X = (int)( rectLeftPos.X + position.X);
            BoundRectLeft.Y = (int)(rectLeftPos.Y + position.Y);

            BoundRectMid.X = (int)(rectMidPos.X + position.X);
            BoundRectMid.Y = (int)(rectMidPos.Y + position.Y);
            BoundRectRight.X = (int)(rectRightPos.X + position.X);
            BoundRectRight.Y = (int)(rectRightPos.Y + position.Y);
        }

        public override void Update(float miliseconds) {


            // Outside release builds, the first frame the checkpoint's X drops below 1600 scaled
            // resets TimeKoef2, enables and resets the screen shake, and calls NoClip(false) on
            // the player.
            if (!Program.RELEASE)
            {
                if (!ppp && position.X < 1600 * Game1.Scaler1600)
                {
                    ppp = true;
                    Game1.TimeKoef2 = 0;
                    Game1.enableShake = true;
                    Game1.PostEffect.shake.Reset();
                    Core.Level.playerCopy.NoClip(false);
                }
            }
            if (!trigered)
            {
                if (Core.Level.playerCopy.BoundRect.Intersects(BoundRectLeft))
                {
                    trigered = true;
                    AudioManager.Play("sfx_checkpoint");

                        // TMP is the health floor as a fraction of maxHealth: 1 on Easy, 0.5 on
                        // Normal and 0 otherwise, which skips the top-up. For example, on Normal
                        // with maxHealth 100 and Health 30, health becomes 50, while Health 70 is
                        // left alone.
                        float TMP = 0;
                        switch (Game1.Difficulty)
                        {
                            case Game1.GameDifficulty.Easy: TMP = 1f; break;
                            case Game1.GameDifficulty.Normal: TMP = 0.5f; break;
                        }

                        if (TMP > 0)
                            if (Core.Level.playerCopy.Health < Core.Level.playerCopy.maxHealth * TMP)
                                Core.Level.playerCopy.Health = Core.Level.playerCopy.maxHealth * TMP;
                    // Runs after the health adjustment. PlayerVariables.CheckPoint is set only
                    // after the save call returns.
                    Core.Level.lastLevel.SaveCP();
                    
                    PlayerVariables.CheckPoint = 1;
                }
            }


            glowFader.Update(miliseconds);
            base.Update(miliseconds);

            // Refreshed after base.Update so DestructableGeom sees the position as the base update
            // leaves it this frame.
            globalX = (int)(position.X);


        }

        /// <summary>
        /// Only the base draw runs here; the checkpoint's own sprites are drawn by DrawOwn.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch) {
            base.Draw(spriteBatch);
        }
        /// <summary>
        /// Y stays at 35 scaled, and DrawOwn overwrites X with position.X each call, so the
        /// checkpoint's own Y position is not used when drawing.
        /// </summary>
        Vector2 pp = new Vector2(0,35)* Game1.Scaler1600;
        public void DrawOwn(SpriteBatch spriteBatch) {

            pp.X = position.X ;

            // Closes the caller's batch and reopens it with additive blending for the line glow.
            // It then reopens with Deferred AlphaBlend for the caps, which is the state the
            // caller's batch is left in.
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);

            if (trigered)
                spriteBatch.Draw(Game1.objectsTexture, linePos + pp, lines, Color.White * glowFader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 1f);
            else
                spriteBatch.Draw(Game1.objectsTexture, linePos + pp , liners, Color.White * glowFader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 1f);

            spriteBatch.End();

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            // Both caps use the same blocks region; the top one is flipped vertically.
            spriteBatch.Draw(Game1.objectsTexture, blockTopPos + pp, blocks, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 1f);
            spriteBatch.Draw(Game1.objectsTexture, blockBtmPos + pp, blocks, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 1f);

            // Glows use the post-trigger region once trigered is set, otherwise the pre-trigger
            // one, and both fade with glowFader.Alpha.
            if (trigered)
            {
                spriteBatch.Draw(Game1.objectsTexture, blockTopGlowPos + pp, glows, Color.White * glowFader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 1f);
                spriteBatch.Draw(Game1.objectsTexture, blockBtmGlowPos + pp, glows, Color.White * glowFader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 1f);
            }
            else
            {
                spriteBatch.Draw(Game1.objectsTexture, blockTopGlowPos + pp, glowss, Color.White * glowFader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 1f);
                spriteBatch.Draw(Game1.objectsTexture, blockBtmGlowPos + pp, glowss, Color.White * glowFader.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 1f);
            }

            base.Draw(spriteBatch);
        }

    }
}
