using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        //Атласы врагов (Robots, Humans) пропали вместе с картинкой: это заглушка их раскладки, построенная по именам.
        //Подряд идущие элементы с общим началом имени (5 букв) - одна деталь. Корень детали - самый короткий элемент с "main"
        //в имени, иначе первый. Корни лежат на атласе рядами, части - внутри своего корня: смещение части от корня
        //и есть её GetLastPlacement. Прямоугольники столкновений (Rect, Bound, Left/Mid/Right у этажей) - в координатах детали.
        class AtlasPart
        {
            public int root;
            public Rectangle rect;
            public Vector2 placement;
            public Vector2 slide;
            public bool local;
        }

        const int atlasWidth = 4096;
        static Regex position = new Regex("pos\\d*$");
        static Regex localRect = new Regex("rect|bound|^g\\d(top|mid|btm)floor[ab](left|mid|right)$");

        static AtlasPart[] BuildAtlas(Type enumType)
        {
            int[] values = (int[])Enum.GetValues(enumType);
            Array.Sort(values);
            int max = values[values.Length - 1];
            string[] names = new string[max + 1];
            foreach (int v in values) names[v] = Enum.GetName(enumType, v).ToLowerInvariant();

            AtlasPart[] atlas = new AtlasPart[max + 1];
            int x = 0, y = 0, rowHeight = 0;
            int start = 0;
            while (start <= max)
            {
                //деталь: подряд идущие элементы с общим началом имени
                int end = start;
                string key = Key(names[start]);
                while (end + 1 <= max && (names[end + 1] == null || Key(names[end + 1]) == key)) end++;

                //корни - элементы с "main"; часть принадлежит корню с самым длинным общим началом имени (до "main"),
                //иначе самому короткому корню детали, а без корней - первому элементу
                int first = start;
                for (int i = start; i <= end; i++)
                    if (names[i] != null && names[i].Contains("main") && (!names[first].Contains("main") || names[i].Length < names[first].Length))
                        first = i;
                int[] rootOf = new int[end - start + 1];
                for (int i = start; i <= end; i++)
                {
                    int best = first, bestLength = -1;
                    if (names[i] != null && names[i].Contains("main")) best = i;
                    else if (names[i] != null)
                        for (int j = start; j <= end; j++)
                        {
                            if (names[j] == null || !names[j].Contains("main")) continue;
                            string prefix = names[j].Substring(0, names[j].IndexOf("main"));
                            if (prefix.Length > bestLength && names[i].StartsWith(prefix)) { best = j; bestLength = prefix.Length; }
                        }
                    rootOf[i - start] = best;
                }

                for (int root = start; root <= end; root++)
                {
                    if (names[root] == null || rootOf[root - start] != root) continue;

                    //корень: ряд на атласе
                    Point size = RootSize(names[root]);
                    if (x + size.X > atlasWidth) { x = 0; y += rowHeight + 2; rowHeight = 0; }
                    AtlasPart main = new AtlasPart { root = root, rect = new Rectangle(x + 1, y + 1, size.X, size.Y) };
                    x += size.X + 2;
                    rowHeight = Math.Max(rowHeight, size.Y);
                    atlas[root] = main;

                    int k = 0, locals = 0, lefts = 0, mids = 0;
                    for (int i = start; i <= end; i++)
                        if (names[i] != null && i != root && rootOf[i - start] == root && localRect.IsMatch(names[i]))
                        {
                            locals++;
                            if (names[i].EndsWith("left")) lefts++;
                            else if (!names[i].EndsWith("right")) mids++;
                        }
                    int leftIndex = 0, midIndex = lefts, rightIndex = lefts + mids;

                    for (int i = start; i <= end; i++)
                    {
                        if (names[i] == null || i == root || rootOf[i - start] != root) continue;
                        k++;
                        AtlasPart part = new AtlasPart { root = root };
                        if (localRect.IsMatch(names[i]))
                        {
                            //прямоугольник столкновений: доля корня по ширине, левые слева, правые справа
                            int w = main.rect.Width / locals;
                            int slot = names[i].EndsWith("left") ? leftIndex++ : names[i].EndsWith("right") ? rightIndex++ : midIndex++;
                            part.local = true;
                            part.rect = new Rectangle(w * slot, main.rect.Height / 8, w, main.rect.Height * 3 / 4);
                            part.placement = new Vector2(main.rect.X + part.rect.X, main.rect.Y + part.rect.Y);
                        }
                        else
                        {
                            //часть лежит внутри корня: левые в левой половине, правые в правой
                            Point p = PartSize(names[i], main.rect);
                            int room = Math.Max(1, main.rect.Width - p.X);
                            int offX = k * 37 % room;
                            if (names[i].EndsWith("left")) offX /= 2;
                            else if (names[i].EndsWith("right")) offX = room - offX / 2;
                            int offY = names[i].Contains("slider") ? 0 : k * 23 % Math.Max(1, main.rect.Height - p.Y);
                            part.rect = new Rectangle(main.rect.X + offX, main.rect.Y + offY, p.X, p.Y);
                            part.placement = new Vector2(part.rect.X, part.rect.Y);
                            //ползунок ходит от верха корня до низа (GetMaxPosition)
                            if (names[i].Contains("slider")) part.slide = new Vector2(0, main.rect.Height - p.Y);
                        }
                        atlas[i] = part;
                    }
                }
                start = end + 1;
            }
            return atlas;
        }

        static string Key(string name)
        {
            return name.Length > 5 ? name.Substring(0, 5) : name;
        }

        //размеры корней, которые показывают вызывающие: их прямоугольники столкновений и освещения должны лечь внутрь
        static Dictionary<string, Point> callerSizes = new Dictionary<string, Point>
        {
            { "platfrom1", new Point(520, 72) },
            { "repairplatfrom", new Point(540, 120) },
            { "policeboss_main", new Point(630, 420) },
            { "tubebuttonmain", new Point(160, 110) },
            { "tubebuttonmainmirorred", new Point(160, 110) },
            { "tubeplatfrom", new Point(480, 540) },
            { "toplamplight", new Point(230, 250) },
        };

        static Point RootSize(string name)
        {
            if (callerSizes.ContainsKey(name)) return callerSizes[name];
            if (IsDebris(name)) return new Point(64, 48);
            if (IsGlow(name)) return new Point(48, 48);
            if (name.Contains("boss")) return new Point(320, 192);
            return new Point(160, 96);
        }

        static Point PartSize(string name, Rectangle main)
        {
            int d = 2;
            if (IsDebris(name)) d = 3;
            else if (IsGlow(name)) d = 4;
            else if (position.IsMatch(name)) return new Point(4, 4);
            return new Point(Math.Max(4, main.Width / d), Math.Max(4, main.Height / d));
        }

        static bool IsDebris(string name)
        {
            return name.Contains("deb") || name.Contains("damage") || name.Contains("dead") || name.Contains("destroyed");
        }

        static bool IsGlow(string name)
        {
            return name.Contains("glow") || name.Contains("light") || name.Contains("lamp") || name.Contains("migalka") || name.Contains("siren") || name.Contains("flash");
        }

        //общая часть GetRobots и GetHumans: то же состояние, что у остальных Get*
        static Rectangle GetAtlasPart(AtlasPart part)
        {
            additionalPos = new Vector2();
            maxPosition = new Vector2(0, 0);
            safeBorders = !part.local;
            hardOrigin = false;
            spriteEffects = SpriteEffects.None;
            rotation = 0;
            placement = part.placement;
            origin = Vector2.Zero;
            middleOrigined = false;
            rectText = part.rect;

            if (!safeBorders) return rectText;

            placement.X--;
            placement.Y--;
            rectText.X--;
            rectText.Y--;
            rectText.Width += 2;
            rectText.Height += 2;
            if (part.slide != Vector2.Zero) maxPosition = placement + part.slide;
            return rectText;
        }
    }
}
