/*
 * Runs the boss's screen panel: it holds a back panel, a flame hologram, on-screen boss text lines
 * and laser shows, updating and drawing each one. Construction fixes the laser shows' shared
 * screen bounds and queues an opening message. DiskInput and DiskOutPut queue more text lines, and
 * MakeLaserShow adds lasers to a static list. Update advances every child, drops the ones that
 * report they are finished and moves the panel to its default position plus the offset it is
 * given. Draw then paints the layers in a fixed order.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem;

using GameTest.Utlities;
using GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject.Interface;
namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
    class SawBossEkran
    {

        /// <summary>
        /// Recomputed on every Update as defPosition plus the caller's offset, so it stays at its
        /// default until the first Update.
        /// </summary>
        Vector2 position;
        Vector2 defPosition;
        Vector2 mainPos;
        /// <summary>
        /// Offset of the back panel from the panel's position, scaled from 1600-wide units.
        /// </summary>
        Vector2 backPos = new Vector2(12, 11) * Game1.Scaler1600;
        Rectangle main;
        Rectangle back;
        Rectangle glow = new Rectangle(0, 0, 464, 810);
        /// <summary>
        /// Static, so every instance shares it. Each constructor replaces it with a new empty list,
        /// dropping any shows still running.
        /// </summary>
        public static List<SawBossLaserShow> laserShows;

        public Fader glowFader = new Fader();
        public GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations.SawBossFlameHolgram flame;
        List<BossText> texts;
        List<BaseEf> efs=new List<BaseEf>();

        public SawBossEkran(Vector2 position) {
            
            defPosition= position;
            main = new Rectangle(0, 0, 1267, 810);
            back = new Rectangle(0, 0, 1238, 775);
            laserShows = new List<SawBossLaserShow>();

            // Sets the static bounds used by every SawBossLaserShow. They come from the
            // constructor's position, not from the offset later passed to Update. The bottom is Y
            // plus (810 + 48) scaled units and the top is Y plus 123.
            SawBossLaserShow.startPoint = new Vector2(500, 500);
            SawBossLaserShow.btm = position.Y + main.Height* Game1.Scaler1600+48*Game1.Scaler1600   ;
            SawBossLaserShow.top = position.Y + 123 * Game1.Scaler1600;
        
            SawBossLaserShow.right = 1500 * Game1.Scaler1600;
            SawBossLaserShow.left =   110* Game1.Scaler1600;

            glowFader = new Fader();
            flame = new SawBossFlameHolgram(new Vector2(400, 300) * Game1.Scaler1600);
            texts = new List<BossText>();
            // Picks one of two openings at random: either a single line or a pair of lines at
            // different heights.
            if (Helper.TrueOrFalse()) texts.Add(new BossText(new Vector2(400, 450), Game1.xScale27, "你想玩游戏?", 2 , 1000, 3000, new Color(70,120,190))); 
            else {
              
                texts.Add(new BossText(new Vector2(400, 400), Game1.xScale27, "拍打了一整天的小鸟", 2, 1000, 3000, new Color(70, 120, 190)));
                texts.Add(new BossText(new Vector2(440, 500), Game1.xScale27, "你现在在我的笼子里", 2, 1000, 3000, new Color(70, 120, 190)));
            }
        }

        /// <summary>
        /// States 0 to 3 each queue one line with a short 100 delay. Any other value adds nothing.
        /// </summary>
        public void DiskInput(int state) {

            switch (state) {
                case 0:
                    texts.Add(new BossText(new Vector2(250, 450), Game1.xScale27, "我看到一个来了", 2, 100, 3000, new Color(70, 120, 190)));
                    break;
                case 1:
                    texts.Add(new BossText(new Vector2(170, 450), Game1.xScale27, "好吧，没有AI先生", 2, 100, 3000, new Color(70, 120, 190)));
                    break;
                case 2:
                    texts.Add(new BossText(new Vector2(250, 450), Game1.xScale27, "啊，你个小秃鹰", 2, 100, 3000, new Color(70, 120, 190)));
                    break;
                case 3:
                    texts.Add(new BossText(new Vector2(250, 450), Game1.xScale27, "我发誓你会燃烧", 2, 100, 3000, new Color(70, 120, 190)));
                    break; 
            }
        }

        /// <summary>
        /// Last message index DiskOutPut used. It starts at 0, so a first roll of 0 becomes 1.
        /// </summary>
        int prevtmp;

        public void DiskOutPut() {
            // Casting Rand(0, 4.99) to int gives 0 to 4. A repeat of the last index is bumped by
            // one and wraps, so the same line never shows twice in a row: previous 4 and roll 4
            // gives (4+1)%5 = 0.
            int t = (int)Helper.Rand(0, 4.99f);
            if (prevtmp == t) {
                t = (t+1)%5;
            }
         
            switch (t) {
                case 0:
                    texts.Add(new BossText(new Vector2(170, 450), Game1.xScale27, "疯狂的定义是什么?", 1.75f, 10, 3000, new Color(70, 120, 190)));
                   
                    break;
                case 1:
                    texts.Add(new BossText(new Vector2(170, 450), Game1.xScale27, "难道你不想玩飞盘吗?", 1.75f, 10, 3000, new Color(70, 120, 190)));
                    break;
                case 2:
                    texts.Add(new BossText(new Vector2(350, 450), Game1.xScale27, "去拿来！", 2, 10, 3000, new Color(70, 120, 190)));
                    break;
                case 3:
                    texts.Add(new BossText(new Vector2(170, 450), Game1.xScale27, "你不喜欢我的游戏吗?哈哈！", 1.75f, 10, 3000, new Color(70, 120, 190)));
                    break;
                case 4:
                    texts.Add(new BossText(new Vector2(200, 450), Game1.xScale27, "这就是你得到的?", 1.75f, 10, 3000, new Color(70, 120, 190)));
                    break;
            }
            prevtmp = t;
        }
        /// <summary>
        /// The third argument is always true here. The show removes itself from the list once it
        /// reports that it is inactive.
        /// </summary>
        public void MakeLaserShow(float angle, float pause) {
            laserShows.Add(new SawBossLaserShow(angle,pause,true));
            
        }

        


        public  void Update(float miliseconds, Vector2 position) {
                glowFader.Update(miliseconds);

                flame.Update(miliseconds, Vector2.Zero);

                // After RemoveAt the next item moves into slot i, so i-- makes sure it is still
                // updated this frame.
                for (int i = 0; i < laserShows.Count; i++) {
                    laserShows[i].Update(miliseconds);
                    if (!laserShows[i].active) {
                        laserShows.RemoveAt(i);
                        i--;
                    }
                }

            for (int i = 0; i < texts.Count; i++) {
                texts[i].Update(miliseconds);
                if (texts[i].dead) {
                    texts.RemoveAt(i);
                    i--;
                }
            }
            // Set after the children update, so children that use the panel position see it one
            // frame late.
            this.position = defPosition+position;
        }
        /// <summary>
        /// Layer order: back panel, flame, lasers and texts, then the main frame and its glow last.
        /// The frame and glow are drawn over whatever came before.
        /// </summary>
        public  void Draw() {
            
                Game1.spriteBatch.Draw(Level.bossTexture3, backPos + position, back, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            flame.Draw();
            for (int i = 0; i < laserShows.Count; i++) {
                laserShows[i].Draw();
            }
            for (int i = 0; i < texts.Count; i++) {
                texts[i].Draw();
            }
            Game1.spriteBatch.Draw(Level.bossTexture2, mainPos + position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
             // The glow sits 805 scaled units right of the frame, and glowFader.Alpha fades it in
             // and out.
             Game1.spriteBatch.Draw(Level.boss_industrial2Hot, mainPos+position+   new Vector2(805, 0)* Game1.Scaler1600, glow, Color.White * glowFader.Alpha, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
        }
    }
}
