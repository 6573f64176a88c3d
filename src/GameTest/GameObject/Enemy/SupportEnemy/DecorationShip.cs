/*
 * Turns one line of a level script into a one-time action: it either shows a top dialog, changes
 * the warning display, or adds a background decoration. The line's tokens arrive through the
 * constructor. On the first Update they are parsed into a subtype, a level-fixed position and a
 * scaled speed, and words[1] picks the action. Die then clears IsAlive right away, so each
 * instance acts only once and never draws. The static EkranLong fields are shared by every
 * instance and must be set by Reset before a level's EkranLong entries are processed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.Core;
using GameTest.GameObject.Interface;

using GameTest.Utlities;
namespace GameTest.GameObject.Enemy.SupportEnemy
{
    /// <summary>
    /// Invisible, single-use Enemy with a 10x10 bounding box. It exists so that dialog and scenery
    /// events can be scheduled through the same spawn timing that base Enemy uses (timeSpawn,
    /// delay).
    /// </summary>
    class DecorationShip : Enemy
    {
        EnemyManager manager;
        /// <summary>
        /// Raw tokens of the script line. Index 1 is the action key, and index 3 onward holds the
        /// numeric fields read in Update. Every entry needs at least 8 tokens, because Update reads
        /// indices 3 to 7 before it looks at the key.
        /// </summary>
        string[] words;
        /// <summary>
        /// Used only to pick one of several dialog variants. It is a field rather than a local, so
        /// the last pick is kept on the instance.
        /// </summary>
        int rand;
        /// <summary>
        /// Filled in Update from words[4..7]. gposition has been through Helper.LevelPositionFix,
        /// and gspeed is already multiplied by Game1.SCALE.
        /// </summary>
        Vector2 gposition, gspeed;
        int gsize, gnumber, subtype;
        String opac;

        /// <summary>
        /// Per-panel step for EkranLong placement. Reset sets only its X, and no code here ever
        /// assigns Y, so Y keeps its default of 0.
        /// </summary>
        static Vector2 ekranLongPos;
        /// <summary>
        /// Position of the first EkranLong panel, set by Reset. Until Reset runs it is the default
        /// zero vector.
        /// </summary>
        static Vector2 startEkranLongPos;
        /// <summary>
        /// Number of EkranLong panels placed since the last Reset. It is a float, so it can
        /// multiply the Vector2 step directly.
        /// </summary>
        static float ekranLongCount;
        

        /// <summary>
        /// The bulletManager, position, speed, timeSpawn and delay values go to the base Enemy. The
        /// script line is kept unparsed until Update runs.
        /// </summary>
        public DecorationShip(EnemyManager enemyManager, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay, string[] enemy)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            manager = enemyManager;

            // The array reference is stored as is. Parsing happens later in Update, so a bad token
            // only fails when the entry first updates.
            words = enemy;
            Width = 10;
            Height = 10;
            // The bounding rectangle is built from the unscaled spawn position, before
            // FixResolution runs.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            FixResolution();
           
        }
        /// <summary>
        /// Restarts the EkranLong layout. Call it before a level's EkranLong entries run; otherwise
        /// the count carries over from the previous level and new panels continue to the right of
        /// the old ones.
        /// </summary>
        public static void Reset()
        {
            ekranLongCount = 0;
            // All three values are multiplied by Game1.Scaler1600, so the layout is expressed in
            // 1600-based units and then scaled to the current resolution.
            startEkranLongPos.X = -180 * Game1.Scaler1600;
            startEkranLongPos.Y = 426 * Game1.Scaler1600;
            // Panel n is placed at X = (-180 + 725n) * Scaler1600 and Y = 426 * Scaler1600. For
            // example, the third panel (n = 2) lands at X = 1270 * Scaler1600.
            ekranLongPos.X = 725 * Game1.Scaler1600;
        }
        /// <summary>
        /// Performs the whole action in one call and then calls Die, so under the normal update
        /// loop the script line takes effect once. The parameters dts, playerPosition and
        /// playerSpeed are not used.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // count is a read cursor into words. After the three parsing lines below it stands at
            // 8, so the extra per-case arguments come from words[8] onward.
            int count = 3;

            // Convert.ToInt32 throws FormatException on non-numeric text, so every entry needs
            // numeric tokens at indices 3 to 7, even when its case never uses them.
            subtype = Convert.ToInt32(words[count++]);
            // C# evaluates arguments left to right, so words[4] becomes X and words[5] becomes Y
            // before LevelPositionFix maps them into level space.
            gposition = Helper.LevelPositionFix(new Vector2(Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++])));
            // Both speed components come from words[6] and words[7] and are scaled by Game1.SCALE.
            // Cases that need raw values either divide SCALE back out or read words[6] and
            // words[7] directly.
            gspeed = new Vector2(Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++]))* Game1.SCALE;


            // The key is matched case-sensitively. Any key that matches no case falls through to
            // default and still ends in Die.
            switch (words[1])
            {

                case "InfoTop":

                    // Each list entry becomes one line of the top dialog. An empty string as the
                    // second entry keeps the dialog at two lines when the speech fits on one.
                    List<string> vs = new List<string>();
                    // The radio sound plays before the subtype is checked, so it also plays for
                    // subtypes that have no case below (for example 3, 20 to 29, or 41 to 49),
                    // which show no dialog.
                    AudioManager.Play("sfx_space_radio_4");

                    // subtype picks the speech, the IconType portrait and the number passed first
                    // to GoTopDialog. Numbers 30 to 40 and 50 to 62 form longer runs of
                    // back-and-forth lines.
                    switch (subtype)
                    {
                        case 0:

                            vs.Add("贝兹：明白了。");
                            vs.Add("");
                            Game1.interFaceManager.GoTopDialog(1500, InterFaceManager.IconType.Bez, vs);

                            break;
                        case 1:

                            vs.Add("拉姆：哈，这很容易。");
                            vs.Add("");
                            Game1.interFaceManager.GoTopDialog(2000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 2:

                            vs.Add("贝兹：只有警察！");
                            vs.Add("");

                            Game1.interFaceManager.GoTopDialog(2500, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 4:

                            vs.Add("贝兹：看正前方。");
                            vs.Add("");

                            Game1.interFaceManager.GoTopDialog(3500, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 5:

                            vs.Add("拉姆：你最好要");
                            vs.Add("小心。");

                            Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 6:

                            vs.Add("拉姆：小心！");
                            vs.Add("这是鸡的出口?");
                            vs.Add("呸，不是我们的。");

                            Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 7:
							
              vs.Add("拉姆：我们下面，是吗?");
              vs.Add("使用太空炸弹！");
						
							
							
              Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 8:

                            // Truncating a value drawn between 0 and 2.99 gives 0, 1 or 2,
                            // provided Helper.Rand stays within its bounds. Exactly one of the
                            // three ifs below then fires, so one random variant is shown.
                            rand = (int)Helper.Rand(0f, 2.99f);
                            if (rand == 0)
                            {
                                vs.Add("贝兹：我们越早干掉这些");
                                vs.Add("大家伙，就能拿到越多");
                                vs.Add("奖励！");

                                Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Bez, vs);
                            }
                            if (rand == 1)
                            {
                                vs.Add("贝兹：确保我们");
                                vs.Add("射到警长。干掉副警长。");

                                Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Bez, vs);
                            }
                            if (rand == 2)
                            {
                                vs.Add("拉姆：法律和秩序，呃?");
                                vs.Add("我是上校，废物！");

                                Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Ram, vs);
                            }
                            break;
                        case 9:
							
							vs.Add("拉姆：哈哈，搞定！");
					vs.Add("人类不会飞！");
							
							
							Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 10:
                            vs.Add("贝兹：这些陨石太蛋疼。");
                            vs.Add("我打赌，我们能把他们干掉！");

                            Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 11:
                            // Two-way variant of the random pick: the bound 1.99 truncates to 0 or
                            // 1, choosing between the two speeches below.
                            rand = (int)Helper.Rand(0f, 1.99f);
                            if (rand == 0)
                            {
                                vs.Add("贝兹：这可是你说的。");
                                vs.Add("我们在期待一场混乱。");
                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            }
                            if (rand == 1)
                            {
                                vs.Add("贝兹：现在上飞筒?!");
                                vs.Add("机上安全带，伙计。");
                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            }
                            break;
                        case 12:
                            vs.Add("拉姆：现在，焰火");
                            vs.Add("放完了，我们去喝一杯?");

                            Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 13:
                            // Same three-way random pick as case 8. The rand value is overwritten
                            // on every InfoTop entry that uses it, so no choice carries over
                            // between entries.
                            rand = (int)Helper.Rand(0f, 2.99f);
                            if (rand == 0)
                            {
                                vs.Add("贝兹：呃，四处看看，");
                                vs.Add("这个钻机貌似很容易过热。");

                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            }
                            if (rand == 1)
                            {
                                vs.Add("拉姆：钻机吓不住我，");
                                vs.Add("我过去是个中士！");

                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Ram, vs);
                            }
                            if (rand == 2)
                            {
                                vs.Add("贝兹：那是个好大的温度计！");
                                vs.Add("热……");

                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            }
                            break;
                        case 14:
                            vs.Add("拉姆：烤鸡?!");
                            vs.Add("哈，现在是谁在烤?");
                            Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Ram, vs);

                            break;
                        case 15:
                            // Three-way random pick again. Each branch builds its own list
                            // content, because vs starts empty for each Update call.
                            rand = (int)Helper.Rand(0f, 2.99f);

                            if (rand == 0)
                            {
                                vs.Add("拉姆：我知道这东西");
                                vs.Add("有黑心病!");

                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Ram, vs);
                            }
                            if (rand == 1)
                            {
                                vs.Add("贝兹：作为超级 AI，它");
                                vs.Add("的核心不是很好。");

                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            }
                            if (rand == 2)
                            {
                                vs.Add("贝兹：DNA说了：");
                                vs.Add("\"你们应该去死，小家伙们。\"");
                                Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            }
                            break;
                        case 16:
                            vs.Add("贝兹：很高兴，噩梦已经");
                            vs.Add("结束，唉。");

                            Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 17:

                            vs.Add("拉姆：又是可怜的机器人！");
                            vs.Add("放点血！");

                            Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 18:
                            vs.Add("贝兹：这就是地球了。");
                            vs.Add("好大一个洞。");

                            Game1.interFaceManager.GoTopDialog(3000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 19:
							
							vs.Add("拉姆：\"鸡粉汽油- ");
					vs.Add("最带劲的种族屠杀。\"");
					vs.Add("啥?!");
							
							Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Ram, vs);
                            break;
                        // From here on each subtype is one line of a scripted conversation. The
                        // level script sets the order by scheduling these subtypes in sequence,
                        // and this class keeps no link between them.
                        case 30:                            
                            
                            vs.Add("拉姆：终于搞定了！干得好，同志们。");
                            vs.Add("终于完了。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 31:                            
                            
                            vs.Add("贝兹：是的，是的，但是我们");
                            vs.Add("还是要稳定约克。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 32:                            
                            
                            vs.Add("拉姆：啥叫稳定?!");
                            vs.Add("哈！问得好。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 33:                            
                            
                            vs.Add("贝兹：我们可能没有足够的");
                            vs.Add("金蛋，但是我们可以尝试！");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 34:                            
                            
                            vs.Add("拉姆：这些人类需要死去，贝兹。");
                            vs.Add("我们要确保做到这一点。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 35:                            
                            
                            vs.Add("贝兹：为啥我们就不能放任");
                            vs.Add("不管?");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 36:                            
                            
                            vs.Add("拉姆：然后让他们跟踪我们，");
                            vs.Add("发动攻击?");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 37:                            
                            
                            vs.Add("贝兹：疯了，不行。");
                            vs.Add("我们不会那样做的，不会！");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 38:                            
                            
                            vs.Add("拉姆：我贡献了我的时间。");
                            vs.Add("我们的飞行员也是呀。贝兹……");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 39:                            
                            
                            vs.Add("贝兹：去你的。不！");
                            vs.Add("我来这里不是为了弄死拉姆的！");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 40:                            
                            
                            vs.Add("拉姆：希望你喜欢只煎一面的");
                            vs.Add("蛋。");
                            
                            Game1.interFaceManager.GoTopDialog(3500, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 50:                            
                            
                            vs.Add("贝兹：棒极了！");
                            vs.Add("但是没时间了。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 51:                            
                            
                            vs.Add("拉姆：是的。飞行员，带我们");
                            vs.Add("直入约克系统的心脏。");
                            // A third entry holding a single space gives this dialog three lines,
                            // where the other cases in this run use two.
                            vs.Add(" ");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 52:                            
                            
                            vs.Add("贝兹：啥?!闭嘴拉姆！");
                            vs.Add("乖乖的待在原地。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 53:                            
                            
                            vs.Add("拉姆：呃，别顶嘴");
                            vs.Add("你这个家伙。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 54:                            
                            
                            vs.Add("贝兹：我已经安装好光束了。");
                            vs.Add("这个约克系统可以");
                            vs.Add("在几分钟内被平息。");
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 55:                            
                            
                            vs.Add("拉姆：奥，好，然后呢?");
                            vs.Add("然后我们就能幸福地生活下去?");
                                                        
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 56:                            
                            
                            vs.Add("拉姆：这些人类的存在就是个错误。");
                            vs.Add("他们还全副武装。");
                                                        
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 57:                            
                            
                            vs.Add("贝兹：你真的想把他们");
                            vs.Add("当作威胁吗?");
                                                        
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 58:                            
                            
                            vs.Add("贝兹：这个小小的侦探船");
                            vs.Add("一路经过了所有");
                            vs.Add("的战斗！");                          
                            
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 59:                            
                            
                            vs.Add("拉姆：我们是悲壮的英雄，");
                            vs.Add("不是吗?");
                                                        
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 60:                            
                            
                            vs.Add("贝兹：很对。你不是想");
                            vs.Add("为你的行为欢庆吧?");
                                                        
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Bez, vs);
                            break;
                        case 61:                            
                            
                            vs.Add("拉姆：呃，也许是。也许我能");
                            vs.Add("自此满意地退休。");
                                                        
                            Game1.interFaceManager.GoTopDialog(6000, InterFaceManager.IconType.Ram, vs);
                            break;
                        case 62:                            
                            
                            vs.Add("贝兹：我们搞定这家伙，");
                            vs.Add("然后返回，收集");
                            vs.Add("奖励。");
                            
                            Game1.interFaceManager.GoTopDialog(4000, InterFaceManager.IconType.Bez, vs);
                            break;                    
                        // Subtypes without a case add nothing to the dialog. The sound above has
                        // already played.
                        default:                            
                            break;                
                    }

                    break;
                // The Warning cases only set static state on Interface.Warning. Which type is
                // shown is decided here, and showing it is triggered separately by WarningOn.
                case "Warning":

                        GameTest.GameObject.Interface.Warning.ttt = Interface.Warning.TYPE.warning;

                    break;
                case "WarningTime":

                    // subtype is reused here as the timer value instead of as a variant selector.
                    Warning.timerbzz = subtype;

                    break; 
                case "Scanning":

                    GameTest.GameObject.Interface.Warning.ttt = Interface.Warning.TYPE.scaning;

                    break;
                case "Hacking":

                    GameTest.GameObject.Interface.Warning.ttt = Interface.Warning.TYPE.hacking;

                    break;
                case "WarningOn":

                    Game1.interFaceManager.WarningStart();
                    break;
                case "WarningOff":

                    Game1.interFaceManager.WarningStop();
                    break;
                // These two keys only flip the static CityMid.Top flag. They add no decoration and
                // affect CityMid instances through that shared flag.
                case "MegapolisUP":

                    CityMid.Top = true;
                    break;
                case "MegapolisDOWN":

                    CityMid.Top = false;
                    break;
                case "DeadEarth":

                    // Decorations are added to Core.Level.copyBackGroundManager.hardDecorations,
                    // so they outlive this instance, which dies right after.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new Earth(gposition));

                    break;
                case "CoreBossDec":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CoreBossDec(gposition));

                    break;
                case "CitySky":

                    // words[8] is read as an extra argument. The subtype and position come from
                    // the fields parsed above.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CitySky(gposition, subtype, Convert.ToInt32(words[count++])));

                    break;
                case "Glow":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityGlow(gposition, Convert.ToInt32(words[count++])));

                    break;
                case "RoboPlanet":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new RoboPlanet(gposition, Convert.ToInt32(words[count++])));

                    break;
                case "CityMid":

                    // Vector2.Zero is passed here, so the parsed position is ignored for CityMid
                    // and only subtype is used.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityMid(Vector2.Zero, subtype));

                    break;
                case "MineIn":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new MineIn(gposition, subtype, Convert.ToInt32(words[count++])));

                    break;
                case "Pyramids":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new Pyramids(gposition, subtype, Convert.ToInt32(words[count++])));

                    break;
                case "CityBarak":

                    // Left-to-right evaluation means the first argument is words[8] and the second
                    // is words[9], and the cursor ends at 10.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityBarak(gposition, Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++])));

                    break;
                case "CityHighBuilding":

                    // Reads three extra tokens, words[8], words[9] and words[10], so this entry
                    // needs at least 11 tokens.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityHighBuilding(gposition, Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++])));

                    break;
                case "CityStolb":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityStolb(gposition, Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++])));

                    break;
                case "CityAntena":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityAntena(gposition, Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++])));

                    break;
                case "CityCasino":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityCasino(gposition, Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++])));

                    break;
                case "Moon":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new Moon(gposition, subtype));

                    break;
                case "Stolb":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new Stolb(gposition, subtype));

                    break;
                case "AllBack":

                    // Speed tokens are reused as two integer arguments. They are already
                    // multiplied by SCALE, and the cast to int drops any fraction.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new AllBack(gposition, subtype, (int)gspeed.X, (int)gspeed.Y));

                    break;
                case "EkranLong":

                    // The position does not come from the script. Panel n sits at
                    // startEkranLongPos plus n steps of ekranLongPos. words[6] and words[7] are
                    // passed raw, without the SCALE factor that gspeed carries.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new EkranLong(ekranLongPos * ekranLongCount + startEkranLongPos, subtype, Convert.ToInt32(words[6]), Convert.ToInt32(words[7])));
                    // The count advances only after the panel is placed, so the first panel after
                    // Reset uses n = 0 and sits exactly at startEkranLongPos.
                    ekranLongCount++;
                    break;
                case "TrainDec":

                    // Dividing by SCALE turns gspeed back into the raw script values, as floats. A
                    // fixed -1 takes the place of the layer argument that TrainDecLayer reads from
                    // the script.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new TrainDec(gposition, gspeed.X / Game1.SCALE, gspeed.Y / Game1.SCALE, Convert.ToInt32(words[count++]),-1));

                    break;
                case "TrainDecLayer":

                    // Same as TrainDec, but words[9] supplies the last argument instead of the
                    // fixed -1.
                    Core.Level.copyBackGroundManager.hardDecorations.Add(new TrainDec(gposition, gspeed.X / Game1.SCALE, gspeed.Y / Game1.SCALE, Convert.ToInt32(words[count++]), Convert.ToInt32(words[count++])));

                    break;
                case "JupiterBig":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new JupiterBig(gposition));

                    break;
                case "Mars":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new MarsBig(gposition));

                    break;
                case "SaturnMedium":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new SaturnMedium(gposition));

                    break;
                case "BigRobotEkran":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new BigRobotEkran(gposition, subtype));

                    break;
                
                case "RobotDecTube":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new RobotDecTube(gposition, subtype));

                    break;

                case "SaturnFar":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new SaturnFar(gposition));

                    break;

                case "BigCircle":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new BigCircleRobots(gposition,subtype));

                    break;

                // FogAllTime and CityFogAllTime both create the same decoration type with the same
                // arguments, so either key can be used in a script.
                case "FogAllTime":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityFogAllTime(gposition, subtype));

                    break;

                case "CityFogAllTime":

                    Core.Level.copyBackGroundManager.hardDecorations.Add(new CityFogAllTime(gposition, subtype));

                    break;

                // An unknown key does nothing, but its numeric tokens have already been parsed and
                // must still be valid.
                default:



                    break;
            }
            // Called on every path, after any decoration or dialog has been handed off. This is
            // what makes each script line fire once.
            Die();

        }

        /// <summary>
        /// Draws nothing, so the object is never visible during the short time it is alive.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        /// <summary>
        /// Death only clears IsAlive. There is no explosion, sound or other effect, so killing the
        /// script object leaves no trace.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
        }

        /// <summary>
        /// A crash is handled the same way as Die: IsAlive is cleared and nothing else happens.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;
        }
    }
}
