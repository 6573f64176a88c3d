/*
 * Plays the closing screens of the game in three overlapping layers, each driven by its own Fader
 * from the inherited faders list: a black full-window cover, an incident-report page of text with
 * a picture, and a final results page. The constructor fixes everything the results page needs
 * before drawing begins: a snapshot of the total score, a difficulty label, and the difficulty's
 * menu sprite with its placement and origin. Draw runs each frame and paints a layer only while
 * its fader's Alpha is above zero, multiplying every colour by that Alpha so the layers
 * cross-fade. All positions are given in a 1600-wide reference space and multiplied by
 * Game1.Scaler1600.
 */
using GameTest.GameObject;
using GameTest.GameObjectManager;
using GameTest.GameObject.Bosses.SawBoss;
using GameTest.GameObject.Bosses.SawBoss.Blocks;
using GameTest.GameObject.Player;
using GameTest.LevelManager;
using ParticleSystem;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Конец отрывка
    /// </summary>
    public class Scenario202 : ScenarioTyper
    {
        /// <summary>
        /// Total score read once in the constructor, so the results page shows the value from when
        /// this scenario was created and does not follow later changes.
        /// </summary>
        private long allscore;
        /// <summary>
        /// сложность
        /// </summary>
        private string diff;
        /// <summary>
        /// Draw scale for the difficulty sprite, Game1.Scaler1600 times 0.7, so at a scaler of 1
        /// the sprite is drawn at 70% size.
        /// </summary>
        private float scalar;
        /// <summary>
        /// Screen anchor for the difficulty sprite, (300, 280) in reference space; the sprite's own
        /// placement is added to it after being scaled by scalar.
        /// </summary>
        private Vector2 imgP;

        /// <summary>
        /// Source rectangles, scaled placements and origins of the two menu sprites for the current
        /// difficulty, filled in by the constructor's switch.
        /// </summary>
        Rectangle d1, d2, img; Vector2 d1Pos, d2Pos, d1Orig, d2Orig;
        public Scenario202
            ()
            : base()
        {
            main = new Rectangle(0, 0, 2048, 2048);
            allscore = LevelInterfaceManager.AllScore();
            
            // Maps each of the four difficulties to the label shown next to the difficulty heading
            // on the results page.
            if (Game1.Difficulty == Game1.GameDifficulty.Easy) diff = "简单";
            if (Game1.Difficulty == Game1.GameDifficulty.Normal) diff = "中";
            if (Game1.Difficulty == Game1.GameDifficulty.Hard) diff = "困难";
            if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard) diff = "非常难";

            // Fader 0 drives the black cover and fader 1 the report page; both are started with
            // the same argument and differ only in waitPause, 61000 against 64000, so the second
            // pause runs 3000 longer.
            faders.Add(new Fader());
            faders[0].Start(0.001f);
            faders[0].waitPause = 61000f;
            faders.Add(new Fader());
            faders[1].Start(0.001f);

            faders[1].waitPause = 64000f;
            // Fader 2, for the results page, is only created here; unlike the other two it gets no
            // Start call or waitPause in this constructor.
            faders.Add(new Fader());

            // Each GetLastPlacement and GetLastOrigin read comes right after its GetInterFace
            // call, so the position and origin stay paired with the rectangle just fetched before
            // the next call replaces them; placements are stored already multiplied by the
            // inherited Scale.
            switch (Game1.Difficulty)
            {
                case Game1.GameDifficulty.Easy:
                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuSuperEasy1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;
                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuSuperEasy2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;
                    break;
                case Game1.GameDifficulty.Normal:
                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuEasy1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;
                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuEasy2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;
                    break;
                case Game1.GameDifficulty.Hard:
                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuMedium1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;
                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuMedium2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;
                    break;
                case Game1.GameDifficulty.Very_Hard:
                    d1 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuHard1);
                    d1Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d1Orig = BasicLevelTexture.GetLastOrigin;
                    d2 = BasicLevelTexture.GetInterFace(BasicLevelTexture.InterFace.menuHard2);
                    d2Pos = BasicLevelTexture.GetLastPlacement * Scale;
                    d2Orig = BasicLevelTexture.GetLastOrigin;
                    break;
            }
            // With Game1.Scaler1600 at 1 the anchor is (300, 280) and scalar is 0.7, so a stored
            // d1Pos of (100, 50) puts the sprite at (370, 315).
            imgP = new Vector2(300, 280) * Game1.Scaler1600;

            scalar = Game1.Scaler1600 * 0.7f;
            
            // Flags level 202's map entry as deleted as soon as this scenario is constructed.
            LevelInterfaceManager.FindLevel(202).isDeletedFromMap = true;
        }
        public override void Draw()
        {
            // Black quad over the whole window, faded by fader 0; at Alpha 0 it is skipped
            // entirely.
            if (faders[0].Alpha > 0) Game1.spriteBatch.Draw(Game1.blackDot, new Rectangle(0, 0, Game1.windowWidth, Game1.windowHeight), Color.White * faders[0].Alpha);
            if (faders[1].Alpha > 0)
            {
                // Report page: a title at twice the scaler, then label and value rows. Labels sit
                // at x 150 in CornflowerBlue at 1.5 scale; values sit at x 430 in white at 1.2
                // scale, 5 units lower than their label, for example 200 and 205.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Yolk System N-365 Incident Report", new Vector2(400, 100) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 2, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "任务：", new Vector2(150, 200) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "约克警报回应 - 批准侦查程序", new Vector2(430, 205) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "船：", new Vector2(150, 250) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "金鹰", new Vector2(430, 255) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "机组人员：", new Vector2(150, 300) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "上校拉姆，教授贝茨，指定飞行员", new Vector2(430, 305) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "了解详情：", new Vector2(150, 400) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                // The details paragraph starts beside its label at x 430, then continues from x
                // 150 on rows mostly 40 units apart, from 445 down to 715.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "机组人员发现人类是约克星系N-365的本地人口。一个陨石袭击了", new Vector2(430, 405) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "主机星球和被破坏的预先确定的进化路线。加鲁斯人有效率的取代了", new Vector2(150, 445) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "人类的种族优势。金鹰与人类敌对是为了达到约克。", new Vector2(150, 485) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "约克已经被确认恢复到了它的\"正常\" 状态。", new Vector2(150, 525) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "", new Vector2(150, 555) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "由于发现了人类，军事法庭保留相关文件和私人报告", new Vector2(150, 595) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "以防公众强烈抗议。由于他们对人类的威胁不作为以及他们几个试图", new Vector2(150, 635) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "想把他们的发现传播给媒体和公众，金鹰的船员已经被", new Vector2(150, 675) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "逮捕并保持沉默。", new Vector2(150, 715) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "结果：", new Vector2(150, 765) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "任务完成，全体人员已执行", new Vector2(430, 770) * Game1.Scaler1600,
                    Color.White * faders[1].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                // Picture drawn from a 1600 by 900 source rectangle at Scaler1600, so it spans the
                // reference screen exactly, fading together with the report text.
                Game1.spriteBatch.Draw(GameTest.Core.Level.scenario201_1, new Vector2(0, 0) * Game1.Scaler1600, new Rectangle(0, 0, 1600, 900), Color.White * faders[1].Alpha,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                
            }
            // Results page, faded by fader 2.
            if (faders[2].Alpha > 0)
            {
                Game1.spriteBatch.DrawString(Game1.MsgFont, "什么? 你认为这会是一个快乐的结局吗?", new Vector2(275, 100) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 2, SpriteEffects.None, 0);
                // End banner: its 801 by 234 source is drawn at 1.5 times the scaler, about 1202
                // by 351 reference units starting at (200, 50).
                Game1.spriteBatch.Draw(GameTest.Core.Level.theend, new Vector2(200, 50) * Game1.Scaler1600, new Rectangle(0,0,801,234) , Color.White * faders[2].Alpha,
                0, Vector2.Zero, 1.5f*Game1.Scaler1600, SpriteEffects.None, 0);
                // Difficulty and score share row 440 with gold eggs on row 380 above them; labels
                // are CornflowerBlue or Yellow at 1.5 scale, each followed by its white value.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "困境：", new Vector2(450, 440) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, diff, new Vector2(660, 440) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "分数：", new Vector2(930, 440) * Game1.Scaler1600,
                    Color.CornflowerBlue * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, allscore.ToString(), new Vector2(1040, 440) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "金蛋：", new Vector2(450, 380) * Game1.Scaler1600,
                    Color.Yellow * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);
                // Gold eggs are shown against a fixed total of 160, written as text such as
                // 42/160.
                Game1.spriteBatch.DrawString(Game1.MsgFont, PlayerVariables.goldEggs + "/160", new Vector2(660, 380) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.5f, SpriteEffects.None, 0);

                // One pair of closing lines per difficulty, each pair on rows 560 and 600 with its
                // own x offsets.
                if (Game1.Difficulty == Game1.GameDifficulty.Easy)
                {
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "做得好，飞行员！但是，哈，即使我们的猫管理那个。为什么", new Vector2(350, 560) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "在这个时候用鹰翱翔并且选择了一个更高的难度? 继续！", new Vector2(375, 600) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                }
                if (Game1.Difficulty == Game1.GameDifficulty.Normal)
                {
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "完整的媒介，恩? 不错，但是几乎没有一个挑战。", new Vector2(400, 560) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "展开你的翅膀和努力的机组人员一起高飞，是吗?", new Vector2(420, 600) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                }
                if (Game1.Difficulty == Game1.GameDifficulty.Hard)
                {
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "噢，看看你！为更多的爆炸做了准备?!哈，就是这么想的。", new Vector2(390, 560) * Game1.Scaler1600,
                   Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "在非常困难模式下开始一个新游戏并且真正测试你的技能。", new Vector2(400, 600) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                }
                if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard)
                {
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "噢，啊呀。你是怎么做到的?! 你真正展示给了那些人类。", new Vector2(345, 560) * Game1.Scaler1600,
                   Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                    Game1.spriteBatch.DrawString(Game1.MsgFont, "为什么你不试试蒙上眼睛?! 我打赌你不会那样做！", new Vector2(440, 600) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                }
                // Draws the d1 menu sprite from Game1.MenuColor at imgP plus its placement scaled
                // by scalar, using scalar for its size as well.
                Game1.spriteBatch.Draw(Game1.MenuColor, imgP + d1Pos * scalar, d1, Color.White * faders[2].Alpha,
                    0, d2Orig, scalar, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "谢谢你玩我们的游戏!", new Vector2(620, 765) * Game1.Scaler1600,
                    Color.White * faders[2].Alpha, 0, Vector2.Zero, Game1.Scaler1600 * 1.2f, SpriteEffects.None, 0);
                // Full-screen closing picture, again a 1600 by 900 source at Scaler1600.
                Game1.spriteBatch.Draw(GameTest.Core.Level.endo, new Vector2(0, 0) * Game1.Scaler1600, new Rectangle(0, 0, 1600, 900), Color.White * faders[2].Alpha,
                0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
            // The base ScenarioTyper drawing runs after all three layers.
            base.Draw();
        }
    }
}
