/*
 * Defines a set of briefing and dialogue screens, each a BrifElement subclass whose constructor
 * fills the inherited text list with fixed lines of story text. Every line is drawn in the same
 * blue colour, and each constructor sets a start position and a per-line offset, both scaled by
 * Game1.Scaler1600. Update and Draw in every class only forward to the base class, so any timing,
 * layout or fading comes from BrifElement. The classes differ only in their strings, their line
 * counts and their start positions. The Brif_ classes start at (230, 150), and the Dairy classes
 * start at (430, 180), except DairyB_14 at (430, 145).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using GameTest.GameObject.Player;
using GameTest.GameObject;
using GameTest.AudioPlayer;
using GameTest.Utlities;


namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    /// <summary>
    /// Eight entries, one of them blank, placed at the Dairy start position (430, 180) before
    /// scaling.
    /// </summary>
    class DairyB_11 : BrifElement
    {
        public DairyB_11()
        {
            // Assigning a new list here discards any list the base constructor created, since a C#
            // base constructor finishes before this body runs; the Add calls below then fill it in
            // order, and that order is what the base class receives.
            text = new List<TextObject>();
            // Vector2 times a float scales both components, so with a factor of 0.5 the start
            // (430, 180) becomes (215, 90); the same factor is passed to every TextObject, keeping
            // text scale and placement in step.
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            // Only the Y component is non-zero, 35 before scaling, and it is the same in every
            // class of this file.
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // Each colour component is written as n/255f; the f suffix makes the division
            // floating-point, giving about 0.14, 0.44 and 0.63, whereas 36/255 in integer
            // arithmetic would be 0 and turn the text black. sf is read after the base constructor
            // has run, so whatever value it holds then is passed to every line.
            text.Add(new TextObject("贝兹：你是从哪弄来的酒，拉姆？！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("你的口气臭死了，别过来，我不想", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("跟你拥抱！我们离成功还很远，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("你最好把喙弄直雷达发现地球附近", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("很多抵抗，冲突是少不免的。集中", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            // A blank entry is still added as its own list item, so it takes a slot in the
            // sequence just like a line of text.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("精神，把我们驶到约克去，我现在会", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("想个办法处理那只醉鸡。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
        }

        /// <summary>
        /// Forwards the elapsed time unchanged; all per-frame behaviour belongs to the base class.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Forwards the alpha unchanged, so drawing is entirely the base implementation.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Nine entries starting at (230, 150), the start position shared by every Brif_ class here.
    /// </summary>
    class Brif_22 : BrifElement
    {
        public Brif_22()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("这里是地球，由于资源枯竭，人类已经", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("遗弃这个星球很久了。约克进入了死亡", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("期，把DNA的背叛带给了人类，让这个", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("行星被热火包围。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            // The separator here is a single space rather than an empty string; it is still one
            // list entry like the others.
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("那些呆在贫瘠的废土上的人被称为“留地者”，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("他们又顽固，又顽强。他们有一只传统的人", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("类军队，专为太空战争而设，他们的目标是", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("从外来者的手中保护地球。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
        }

        /// <summary>
        /// Forwards unchanged to the base update.
        /// </summary>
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
    /// Ten entries at the Dairy start position, with one blank separator.
    /// </summary>
    class DairyA_22 : BrifElement
    {
        public DairyA_22()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆： 哇，太棒了，太帅了！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("这些人类知道怎么发起战争。我们需要", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("黄铜乐器进行此类表演。贝兹，我们必须", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("弄些旗帜挂着我们的", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("飞船上。我想发起正义的骑兵攻势！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("天哪，天哪。正义的战争又来了，我真的", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("是要头晕了。贝兹，你向我敬个礼，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            // The \" escapes put literal double quotes into the displayed string.
            text.Add(new TextObject("说声\"Yessir\"会死吗? 就一次，求求你了，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("我很需要。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));

        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Forwards the alpha unchanged to the base draw.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }

    /// <summary>
    /// Eight entries, two of them blank, at the Dairy start position.
    /// </summary>
    class DairyB_22 : BrifElement
    {
        public DairyB_22()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // This first entry is much longer than the rest of the class; nothing in this
            // constructor wraps or measures it, so its width depends only on the string itself.
            text.Add(new TextObject("贝兹： 拉姆，你一直以来都是个小丑，但是看到你这样，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("我既激动，又崇拜。啊，对不起", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("- 我不是那个意思！啊，放我下来！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("好吧，好吧。唉，为啥要我忍受", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("这个。就一次，下不为例。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            // The escaped quotes make this whole entry a quoted word.
            text.Add(new TextObject("\"Yessir!\"", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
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
    /// Nine entries at the Brif_ start position, with a single-space separator.
    /// </summary>
    class Brif_14 : BrifElement
    {
        public Brif_14()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // Entries are fixed strings, so any line break inside a sentence comes from how the
            // text is split across these Add calls.
            text.Add(new TextObject("首先在这个方向潜水看起来摇臂另一个更安全，但是", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("扫描仪还没有探测到地球周围的多", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("机器人。他们在这里保护大规模杀伤性", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("DNA武器- 似乎双方已经交战有一段时间了。", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("似乎DNA为房屋建造了大量的驻地，它更大的单位", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("被用来阻挡人类叛军。如果你有足够的时间", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("完成你最后的目标，你必须尽可能的把更多的机器人", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("带出去。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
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
    /// Twelve entries, the most in this file, and the only Dairy class whose start Y is 145 instead
    /// of 180.
    /// </summary>
    class DairyB_14 : BrifElement
    {
        public DairyB_14()
        {
            text = new List<TextObject>();
            // Starting at Y 145 instead of 180 moves every line up by 35 before scaling, exactly
            // one line offset.
            textStartPos = new Vector2(430, 145) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("贝兹：拉姆，你就像一只坐在", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("气垫船后面的小鸡 -“我们到", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("了吗？我们到了吗？我们到了吗？”", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            // One of two blank entries that split this text into three groups.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("我不想发生任何敌对战斗，但总得有", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("人去按下那个又大又红的“发射”按钮，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("把挡路的人都杀了。如果有人活该被毁灭，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("那就是我们。别忘了，是我们入侵并", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("首先向他们看开火的。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("好吧，是DNA愚不可及，先向我", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("们开火，但其余的事都是我们干的！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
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
    /// Nine entries at the Brif_ start position, including two single-space separators.
    /// </summary>
    class Brif_21 : BrifElement
    {
        public Brif_21()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            // The first entry is followed directly by a separator, so it stands apart from the
            // rest.
            text.Add(new TextObject("人类的最后一道防线就在你跟前。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("你看到巨大的坦克，喷气机，和侦察机，没东西能够和", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("跟以前那些厉害的大军所抗衡。即使是", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("DNA也制造了一个机器，把他们打了回", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("去。最后还让人类遭到了灭绝。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("人类已经全军出动，你也要一样。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("这些人类挡住你的路，因为必须剿灭他们！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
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
    /// Seven entries, the fewest in this file, at the Dairy start position.
    /// </summary>
    class DairyA_21 : BrifElement
    {
        public DairyA_21()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(430, 180) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("拉姆： 这是一次正义的战争！感受一下我的羽翼吧，感受一下", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("他们剑拔弩张的气势 - 这些年轻人是怎么", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("退到内部的。准备好大炮，封舱，", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("发射导弹！让他们尝尝", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("我们的厉害！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            // A blank entry sets the final line apart from the rest.
            text.Add(new TextObject("", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("战争开始了！", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
        }

        /// <summary>
        /// Forwards unchanged to the base update.
        /// </summary>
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
    /// Eight entries at the Brif_ start position, with one single-space separator.
    /// </summary>
    class Brif_102 : BrifElement
    {
        public Brif_102()
        {
            text = new List<TextObject>();
            textStartPos = new Vector2(230, 150) * Game1.Scaler1600;
            textOffset = new Vector2(0, 35) * Game1.Scaler1600;

            text.Add(new TextObject("你最终到达了这里。十字架是DNA为人类设计的", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("机器，用来吸引约克内部强大的能量", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            // This entry begins with a full-width comma that continues the previous entry's
            // sentence; the split between entries is fixed in the strings themselves.
            text.Add(new TextObject("，加鲁斯人技术最初就是从这里开始的。但是DNA", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("用它腐化约克系统，将其引爆，给他们带来厄运。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject(" ", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("你们花了那么长时间到达这里。现在是时候终结", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
            text.Add(new TextObject("这一切了！摧毁十字架，这样你就能看到约克了。这不是", Game1.Scaler1600, new Color(36 / 255f, 111 / 255f, 160 / 255f), sf));
            text.Add(new TextObject("场简单的战斗。", Game1.Scaler1600, new Color(36/255f, 111/255f, 160/255f), sf));
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        /// <summary>
        /// Forwards the alpha unchanged to the base draw.
        /// </summary>
        public override void Draw(float alpha)
        {
            base.Draw(alpha);
        }
    }
}
