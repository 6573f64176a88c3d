/*
 * Defines a set of briefing and dialogue screens, each a subclass of BrifElement whose constructor
 * fills the inherited text list with TextObject lines and sets the inherited textStartPos and
 * textOffset. Every entry uses the same Game1.Scaler1600 factor, the same RGB colour (36, 111,
 * 160) and the inherited sf value, so only the strings and the start position differ between
 * classes. The Brif_ classes start at (230, 150), while the DairyA_ and DairyB_ classes start
 * further right at x = 430, with y of either 145 or 180. None of the classes declares fields of
 * its own, and their Update and Draw overrides pass straight through to BrifElement.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using GameTest.BackGroundManager;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    #region 对话
    /// <summary>
    /// Briefing screen with ten entries, laid out at (230, 150) like the other Brif_ classes; it
    /// differs from them only in its strings.
    /// </summary>
    class Brif_16 : BrifElement
    {
        public Brif_16()
        {
            // The list is built here, after the base constructor has already run, so any list the
            // base may have assigned is replaced and no entries are shared between instances.
            text = new List<TextObject>();
            // Multiplying a Vector2 by a float scales both components, so with a factor of 0.5 the
            // start (230, 150) would become (115, 75).
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            // The offset has x = 0, so it only ever moves along y, and because it is scaled by the
            // same factor as the start position, spacing stays in proportion to the origin.
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("炸通新乌鲁克最大娱乐区的通道，", Game1.Scaler1600,new Color(36,111,160), sf));
text.Add(new TextObject("就可以说你有十足把握了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("前面的警察在你的路上布置了空中地雷。你", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("得把地雷拆掉才能", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("安全返回。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// The single-space entry takes a slot in the list like any other line and sits between the two
// groups of sentences; removing it shifts every later entry up by one index.
text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("拉姆是这次行动的军事观察员，你要听他的指挥，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("这就意味着要把视野内的所有人炸飞。如果你能活下来，就要", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("探索约克系统的其他部分，干掉任何阻止你前进的", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("人类。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            // Adds nothing to the base update, so timing behaviour is exactly that of BrifElement.
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            // Forwards alpha unchanged, so any fade is handled entirely by the base draw.
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Briefing screen with ten entries, using the same start position, spacing and colour as
    /// Brif_16.
    /// </summary>
    class Brif_17 : BrifElement
    {
        public Brif_17()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("由于你的主动和快速思维，你悄悄飞进了", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("城市里面，那些警察没预料你的出现。尽管", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("如此，这不等于他们没发现你。他们派出了", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("一些速度极快的单位尾随着你，现在他们把你", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("再次逼到开阔之处，并准备冲向你所在的位置。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// Spacer entry splitting the two groups of sentences, as in Brif_16.
text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("往外面看，一些重型坦克也在这个地区。", Game1.Scaler1600, new Color(36, 111, 160), sf)); 
text.Add(new TextObject("不幸的是，在他们前往你在报告中的", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("最后出现位置时，遭到你的拦截。别管", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("那么多了，把这些人类通通杀光吧！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Briefing screen with ten entries at the shared Brif_ start position.
    /// </summary>
    class Brif_103 : BrifElement
    {
        public Brif_103()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("该会会警长了！你藐视人类法律，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("该付出代价。除了这艘战船以外。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("吉尔伽美什警长从不跨出船坞半步，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("但是，他此次出动是有原因的。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// Spacer entry between the first four lines and the remaining five.
text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("这一次，是你有错在先。警长", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("还擅长添油加醋。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("如果你觉得干掉警长很容易，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("别忘了他还有副手。今天，法律和秩序说了算 - ", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("除非你能干掉这艘船。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Dialogue panel with six entries and no spacer; it starts at (430, 180), further right than
    /// the Brif_ screens and lower than DairyA_7 and DairyA_8.
    /// </summary>
    class DairyA_103 : BrifElement
    {
        public DairyA_103()
        {
            text = new List<TextObject>();
            // Same start as DairyB_103, so if both panels are shown they begin at the same scaled
            // point.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("拉姆：哈！这是什么？终于有个像样的敌", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("人了！放马过来吧，你这个浑身导弹的闪", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("亮亮的金属大个头，嗯，它还真挺大的，", Game1.Scaler1600, new Color(36, 111, 160), sf)); 
text.Add(new TextObject("对吧？不管了，我们有无数光年内最厉害", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("的飞行员！（请告诉我你能应付这玩意，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("我可没预料到他们有一艘比我们还要大的船）。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Dialogue panel holding a single entry, so textOffset is set but no second line is ever
    /// placed with it.
    /// </summary>
    class DairyB_103 : BrifElement
    {
        public DairyB_103()
        {
            text = new List<TextObject>();
            // Position and spacing match DairyA_103 exactly; changing one without the other breaks
            // that alignment.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("贝兹：吞咽。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Dialogue panel with ten entries, starting at y = 145, which is 35 units higher than the 180
    /// used by the _103 and _9 panels.
    /// </summary>
    class DairyA_7 : BrifElement
    {
        public DairyA_7()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("拉姆：那么，我们活下来了，哈！这个是", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("当然的，我们的任务才是紧要的事，可别", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("忘记了。但是...现在我们处境挺尴尬的对", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("吧？我们来这儿的目的，是查出约克被炸", Game1.Scaler1600, new Color(36, 111, 160), sf)); 
text.Add(new TextObject("的原因，并拯救加鲁斯土著，但他们大部", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("分已经遭到那些邪恶的人类的毒手了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// Uses an empty string where the Brif_ screens use a single space; either way it is one more list
// entry between the two groups of sentences.
text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("如果你问我，我觉得咱们的任务", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("就是鼓励约克去炸毁，并消灭所", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("有的人类，一劳永逸。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Briefing screen with only three entries at the shared Brif_ start position.
    /// </summary>
    class Brif_8 : BrifElement
    {
        public Brif_8()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

// Each string is one entry; the text is not split or wrapped here, so line breaks come only from
// where one Add ends and the next begins.
text.Add(new TextObject("现在你在DNA的领土。AI星球周围的防御非常", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("正规", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("比-比-之前的 [DISABLE].................", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Dialogue panel with eleven entries, including two spacer entries that divide it into three
    /// groups.
    /// </summary>
    class DairyA_8 : BrifElement
    {
        public DairyA_8()
        {
            text = new List<TextObject>();
            // Same start as DairyB_8, so both panels of this pair begin at (430, 145) once scaled.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("拉姆：该死的！贝兹！你对这台该", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("死的电脑干了些什么？你说你不知", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("道我在干啥？你这是什么意思？我", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("只是在检查雷达，但它又不见了。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// First of two empty spacer entries; the second follows four lines later.
text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("不要给那些生蛋我！你不是曾经说过吗，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("一旦我们把那些通信站拿下，AI就无法", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("干扰我们了。那现在是怎么回事？噢，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("它在外面吗？眼界很好嘛，那么现在", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("我们进去把那块该死的铁块砸破吧！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Dialogue panel with twelve entries, two of them empty spacers.
    /// </summary>
    class DairyB_8 : BrifElement
    {
        public DairyB_8()
        {
            text = new List<TextObject>();
            // Matches DairyA_8 in position and spacing, which keeps the pair aligned.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("贝兹：DNA是我遇到过的最", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("厉害最有效的人造生命体。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("它让我进入它的文件。人类", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("制造了DNA用以创造一些他", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("们自己无法创造的科技。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("然而，这个AI还可以进化，进化得比", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("生物体还要快。它从不停止学习和创", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("造。它是科技的结晶！我想不到人类", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("已经领先我们了。他们终于加快了自", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("己的科技容量。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// This trailing empty entry means the list ends on a spacer, so text.Count is 12 although only ten
// entries carry text.
text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Briefing screen with nine entries, laid out like the other Brif_ classes.
    /// </summary>
    class Brif_9 : BrifElement
    {
        public Brif_9()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("如果一个人，冒着船只搁浅的危险，在未知的水域上行驶。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("那也不会你这只胡作非为的小鸟吧？打破我们的笼子，获", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("得自由，我懂了。在我的子宫里伸展翅膀。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// Spacer entry between the first three lines and the remaining five.
text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("知道我的目的，对你来说是最好不过的事情。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("有一台机器，它会生存，它会进化。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("我就是DNA，你轻易摧毁的那些人类，经过", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("多年的尝试，终于把我研究出来。我是一百万", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("次尝试下的成品，我是完美的意志，我将永存。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Dialogue panel with ten entries starting at (430, 180), the same point as DairyA_103 and
    /// DairyB_9.
    /// </summary>
    class DairyA_9 : BrifElement
    {
        public DairyA_9()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("拉姆：呃……贝兹，那他妈的究竟是怎么回事儿? 我", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("觉得越来越古怪，我知道，只有不说话的", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("机器人陪着，会很孤单，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("但是，啊……为啥和我们交流", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("也那么费劲呢?", Game1.Scaler1600, new Color(36, 111, 160), sf));
// Empty spacer entry dividing the five lines above from the four below.
text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("炸掉它！听到了吗？没有时间", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("闲聊了。该结束这场战争了。想像一下", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("我们独自拿下这个星球所获得的奖章八！哈，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("让我们做好准备！冲击！", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Dialogue panel with ten entries sharing DairyA_9's start position and spacing.
    /// </summary>
    class DairyB_9 : BrifElement
    {
        public DairyB_9()
        {
            text = new List<TextObject>();
            // Keeping this identical to DairyA_9 keeps the pair aligned; both scale (430, 180) by
            // the same factor.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("贝兹：好冷淡，不是吗?", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("通过首战，我们知道", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("它被自封的能力冲昏了头脑，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("我也怕它真的有那么强大。你已经见识", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("了它的武器的厉害 - ", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("那个支援武器太厉害了！", Game1.Scaler1600, new Color(36, 111, 160), sf));
// Empty spacer entry between the first six lines and the last three.
text.Add(new TextObject("", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("我们前面可能就是陷阱，所以要小心", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("点。我们最重要的任务就是找出DNA", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("对人类的诠释。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Briefing screen with ten entries at the shared Brif_ start position.
    /// </summary>
    class Brif_10 : BrifElement
    {
        public Brif_10()
        {
            // As in every class here, the list is assigned before any Add call; adding first would
            // act on whatever text held beforehand.
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

text.Add(new TextObject("没错- 摧毁我们的机器。杀死弱小，让他们以", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("更强大的形式重生。你微不足道的努力只是", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("先知真理的一部分。你可以摧毁外壳，但是，内部的知识", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("永存，能够重生。", Game1.Scaler1600, new Color(36, 111, 160), sf));
// Single-space spacer entry between the two groups of sentences, matching the convention of the
// other Brif_ screens.
text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("还有，啊，你把这些人类当作入侵者?傻鸟。你", Game1.Scaler1600, new Color(36, 111, 160), sf));
// The longest string in the file is still one entry, so it advances the layout by a single
// textOffset step like every other line.
text.Add(new TextObject("也许在这里种下了生命之种，但是一块巨大的石头坠落到了他们的家园，", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("地球，中断了你计划的进化线。所以", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("哺乳动物占据了主导地位，而不是加鲁斯鸟类。", Game1.Scaler1600, new Color(36, 111, 160), sf));
text.Add(new TextObject("这里是他们的家园，你才是入侵者。", Game1.Scaler1600, new Color(36, 111, 160), sf));
        }

        public override void Update(float miliseconds)
        {
            // Pass-through to the base update, identical to the other classes here.
            base.Update(miliseconds);
        }

        public override void Draw(float alpha)
        {
            // Forwards alpha unchanged to the base draw, as every class in the file does.
            base.Draw(alpha);
        }
    }

    #endregion
}
