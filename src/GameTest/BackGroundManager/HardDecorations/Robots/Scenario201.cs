/*
 * Plays a closing scene that fades in over two stages, reading the score, difficulty and
 * golden-egg count from shared game state. The constructor stores the total score and a difficulty
 * label, sets up the faders the base class holds, picks two interface sprites for the current
 * difficulty, and marks level 201 as deleted from the map. Update advances the base state and one
 * extra fader kept outside the list. Draw shows a black overlay, then a report page of text and
 * image, then a results page, each tinted by its own fader's alpha before handing off to the base
 * draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Fader slots are fixed by insertion order in the constructor: 0 is the black overlay, 1 the
    /// report page, 2 the results page and 3 is blickF; Draw indexes faders 0 to 2 directly, so
    /// adding or reordering faders shifts what each page fades with.
    /// </summary>
    public class Scenario201 : ScenarioTyper
    {
        /// <summary>
        /// Taken once when the scene is built, so the results page shows the total as it stood
        /// then.
        /// </summary>
        long allscore;
        /// <summary>
        /// Difficulty label printed on the results page; stays null when the difficulty matches
        /// none of the four cases.
        /// </summary>
        string diff;
        /// <summary>
        /// Kept outside faders, so Update has to advance it itself; its alpha is multiplied into
        /// the sign image's alpha.
        /// </summary>
        GameObject.Interface.Fader signqFader;
        /// <summary>
        /// Scale applied to the interface sprite drawn on the results page, which is also applied
        /// to its offset d1Pos.
        /// </summary>
        float scalar;
        Vector2 imgP;
        /// <summary>
        /// Source rectangles of the two interface sprites chosen for the current difficulty; only
        /// d1 is used as a source rectangle in Draw.
        /// </summary>
        Rectangle d1, d2;
        Vector2 d1Pos, d2Pos;
        Vector2 d1Orig, d2Orig;
        /// <summary>
        /// Stored as slot 3 of faders and started in the same mode as signqFader.
        /// </summary>
        GameObject.Interface.Fader blickF;
        public Scenario201()
            : base()
        {
            // Overrides the base region with a 2048 by 2048 rectangle at the origin.
            main = new Rectangle(0, 0, 2048, 2048);
            allscore = LevelManager.LevelInterfaceManager.AllScore();
            // Maps the difficulty enum to the label text shown beside it on the results page.
            switch (Game1.Difficulty)
            {
                case Game1.GameDifficulty.Easy:
                    diff = "简单";
                    break;
                case Game1.GameDifficulty.Normal:
                    diff = "中";
                    break;
                case Game1.GameDifficulty.Hard:
                    diff = "困难";
                    break;
                case Game1.GameDifficulty.Very_Hard:
                    diff = "非常难";
                    break;
                // With no match diff is left unassigned, so it keeps its default null.
                default:
                    break;
            }
            // Both fade overlays start at the same rate with the same waitPause; their effect
            // depends on how the base class updates faders.
            faders.Add(new GameObject.Interface.Fader());
            faders[0].Start(0.001f);
            faders[0].waitPause = 54000;
            faders.Add(new GameObject.Interface.Fader());
            faders[1].Start(0.001f);
            faders[1].waitPause = 54000;
            // Slot 2 is added but not started here, unlike the other three.
            faders.Add(new GameObject.Interface.Fader());
            blickF = new GameObject.Interface.Fader();
            blickF.Start(0.001f, true, 0f);
            faders.Add(blickF);
            // This switch has no default, so for any other difficulty d1 stays an empty rectangle
            // and both positions and origins stay at zero.
            switch (Game1.Difficulty)
            {
                case Game1.GameDifficulty.Easy:
                    // Each GetLastPlacement and GetLastOrigin read comes straight after its
                    // GetInterFace call; keep each pair together when editing, since the
                    // properties are read right after the lookup they go with.
                    d1 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuSuperEasy1);
                    d1Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    d2 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuSuperEasy2);
                    d2Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    break;
                case Game1.GameDifficulty.Normal:
                    d1 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuEasy1);
                    d1Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    d2 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuEasy2);
                    d2Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    break;
                case Game1.GameDifficulty.Hard:
                    d1 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuMedium1);
                    d1Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    d2 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuMedium2);
                    d2Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    break;
                case Game1.GameDifficulty.Very_Hard:
                    d1 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuHard1);
                    d1Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    d2 = Utlities.BasicLevelTexture.GetInterFace(Utlities.BasicLevelTexture.InterFace.menuHard2);
                    d2Pos = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = Utlities.BasicLevelTexture.GetLastOrigin;
                    break;
            }
            // Layout is written for a 1600-wide screen and multiplied by Scaler1600; with
            // Scaler1600 at 1 this is (300, 280), at 0.5 it is (150, 140).
            imgP = new Vector2(300, 280) * Game1.Scaler1600;
            // Example: with Scaler1600 at 1, scalar is 0.7, so a d1Pos of (100, 50) puts the
            // sprite at (300, 280) + (70, 35) = (370, 315).
            scalar = Game1.Scaler1600 * 0.7f;
            signqFader = new GameObject.Interface.Fader();
            signqFader.Start(0.001f, true, 0f);
            // Building this scene changes level state as a side effect: level 201 is flagged as
            // deleted from the map as soon as the constructor runs.
            LevelManager.LevelInterfaceManager.FindLevel(201).isDeletedFromMap = true;
        }

        /// <summary>
        /// Runs the base update first, then moves signqFader, which the base does not hold.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            signqFader.Update(miliseconds);
        }

        /// <summary>
        /// Each block is skipped while its fader's alpha is zero, and every colour is multiplied by
        /// that alpha, so text and images fade together.
        /// </summary>
        public override void Draw()
        {
            // A full-window black rectangle; its size comes from the live window size rather than
            // the 1600-wide scaled layout.
            if (faders[0].Alpha > 0f)
                Game1.spriteBatch.Draw(Game1.blackDot, new Rectangle(0, 0, Game1.windowWidth, Game1.windowHeight), Color.White * faders[0].Alpha);
            // Report page: labels in CornflowerBlue at 1.5 times scale, values in white at 1.2
            // times, all placed in 1600 by 900 layout space.
            if (faders[1].Alpha > 0f)
            {
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Yolk System N-365 Incident Report", new Vector2(400, 100) * Game1.Scaler1600, Color.CornflowerBlue*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 2, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "任务：", new Vector2(150, 200) * Game1.Scaler1600, Color.CornflowerBlue*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "约克警报回应 - 批准侦查程序", new Vector2(430, 205) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "船：", new Vector2(150, 250) * Game1.Scaler1600, Color.CornflowerBlue*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "金鹰", new Vector2(430, 255) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "机组人员：", new Vector2(150, 300) * Game1.Scaler1600, Color.CornflowerBlue*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "上校拉姆，教授贝茨，指定飞行员", new Vector2(430, 305) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "了解详情：", new Vector2(150, 400) * Game1.Scaler1600, Color.CornflowerBlue*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "金鹰和它的机组人员去解决约克星系N-365", new Vector2(430, 405) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "的处境。他们在使约克恢复到\"正常\"状态的任务重失败了，", new Vector2(150, 445) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "整个系统被破坏了就是最好的证据。由于爆炸，机组人员和", new Vector2(150, 485) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "N-365上的当地人口都死亡了。", new Vector2(150, 525) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "结果：", new Vector2(150, 765) * Game1.Scaler1600, Color.CornflowerBlue*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "任务失败", new Vector2(430, 770) * Game1.Scaler1600, Color.White*faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                // The full 1600 by 900 artwork is drawn after the text lines of this page, at the
                // same scale as the layout.
                Game1.spriteBatch.Draw(Core.Level.scenario201_1, new Vector2(0, 0) * Game1.Scaler1600,
                        new Rectangle?(new Rectangle(0, 0, 1600, 900)), Color.White * faders[1].Alpha, 0f, Vector2.Zero, Game1.Scaler1600,
                        SpriteEffects.None, 0);
            }
            // Results page, drawn whenever slot 2 has any alpha, even while the report page is
            // still visible.
            if (faders[2].Alpha > 0f)
            {
                Game1.spriteBatch.DrawString(Game1.MsgFont, "祝贺执行大规模种族灭绝！", new Vector2(330, 100) * Game1.Scaler1600, Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 2, SpriteEffects.None, 0);
                Game1.spriteBatch.Draw(Core.Level.theend, new Vector2(200, 50) * Game1.Scaler1600,
                        new Rectangle?(new Rectangle(0, 0, 801, 234)), Color.White * faders[2].Alpha, 0f, Vector2.Zero, 1.5f * Game1.Scaler1600,
                        SpriteEffects.None, 0);
                // The sign fades by the product of both alphas; with the page at 0.5 and
                // signqFader at 0.4 it is drawn at 0.2.
                Game1.spriteBatch.Draw(Core.Level.signq, new Vector2(1080, 85) * Game1.Scaler1600,
                        new Rectangle?(new Rectangle(0, 0, 155, 186)), Color.White * faders[2].Alpha*signqFader.Alpha, 0f, Vector2.Zero, 1.5f * Game1.Scaler1600,
                        SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "还有一些金蛋在外面。也许你应该回去收集它们。别担心。", new Vector2(150, 540) * Game1.Scaler1600, Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "我们会假装这从来没发生。按下主菜单里的重新进入游戏继续你的旅程。", new Vector2(150, 580) * Game1.Scaler1600, Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "或者从头再来并选择一个更高的难度！", new Vector2(150, 620) * Game1.Scaler1600, Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                // The sprite is placed at imgP plus its own offset scaled by scalar, so both
                // position and size shrink with the screen.
                Game1.spriteBatch.Draw(Game1.MenuColor, imgP + d1Pos*scalar,
                        new Rectangle?(d1), Color.White * faders[2].Alpha, 0f, d2Orig, scalar,
                            SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "困境：", new Vector2(450, 440) * Game1.Scaler1600, Color.CornflowerBlue*faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                // diff comes from the constructor switch.
                Game1.spriteBatch.DrawString(Game1.MsgFont, diff, new Vector2(660, 440) * Game1.Scaler1600, Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "分数：", new Vector2(930, 440) * Game1.Scaler1600, Color.CornflowerBlue * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                // Prints the total stored at construction, not a live value.
                Game1.spriteBatch.DrawString(Game1.MsgFont, allscore.ToString(), new Vector2(1040, 440) * Game1.Scaler1600, Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "金蛋：", new Vector2(450, 380) * Game1.Scaler1600, Color.Yellow * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                // Reads the golden-egg count live on every draw, shown over a fixed total of 160.
                Game1.spriteBatch.DrawString(Game1.MsgFont, GameObject.Player.PlayerVariables.goldEggs.ToString() + "/160", new Vector2(660, 380) * Game1.Scaler1600, Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "谢谢你玩我们的游戏!", new Vector2(620, 765) * Game1.Scaler1600, Color.White*faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                // The full-screen closing artwork is the last image drawn on this page.
                Game1.spriteBatch.Draw(Core.Level.endo, new Vector2(0, 0) * Game1.Scaler1600,
                        new Rectangle?(new Rectangle(0, 0, 1600, 900)), Color.White * faders[2].Alpha, 0f, Vector2.Zero, Game1.Scaler1600,
                        SpriteEffects.None, 0);
            }
            // The base draw runs after all of this scene's content.
            base.Draw();
        }
    }
}
