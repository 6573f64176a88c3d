using System;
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
            public bool local;
        }

        const int atlasWidth = 4096;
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

                int root = start;
                for (int i = start; i <= end; i++)
                    if (names[i] != null && names[i].Contains("main") && (!names[root].Contains("main") || names[i].Length < names[root].Length))
                        root = i;

                //корень: ряд на атласе
                Point size = RootSize(names[root]);
                if (x + size.X > atlasWidth) { x = 0; y += rowHeight + 2; rowHeight = 0; }
                AtlasPart main = new AtlasPart { root = root, rect = new Rectangle(x + 1, y + 1, size.X, size.Y) };
                x += size.X + 2;
                rowHeight = Math.Max(rowHeight, size.Y);
                atlas[root] = main;

                int k = 0, locals = 0, localIndex = 0;
                for (int i = start; i <= end; i++)
                    if (names[i] != null && i != root && localRect.IsMatch(names[i])) locals++;

                for (int i = start; i <= end; i++)
                {
                    if (names[i] == null || i == root) continue;
                    k++;
                    AtlasPart part = new AtlasPart { root = root };
                    if (localRect.IsMatch(names[i]))
                    {
                        //прямоугольник столкновений: доля корня по ширине
                        int w = main.rect.Width / locals;
                        part.local = true;
                        part.rect = new Rectangle(w * localIndex++, main.rect.Height / 8, w, main.rect.Height * 3 / 4);
                    }
                    else
                    {
                        Point p = PartSize(names[i], main.rect);
                        int offX = k * 37 % Math.Max(1, main.rect.Width - p.X);
                        int offY = k * 23 % Math.Max(1, main.rect.Height - p.Y);
                        part.rect = new Rectangle(main.rect.X + offX, main.rect.Y + offY, p.X, p.Y);
                    }
                    part.placement = part.local ? new Vector2(main.rect.X + part.rect.X, main.rect.Y + part.rect.Y)
                                                : new Vector2(part.rect.X, part.rect.Y);
                    atlas[i] = part;
                }
                start = end + 1;
            }
            return atlas;
        }

        static string Key(string name)
        {
            return name.Length > 5 ? name.Substring(0, 5) : name;
        }

        static Point RootSize(string name)
        {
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
            else if (name.EndsWith("pos") || name.Contains("pos") && name.Contains("box")) return new Point(4, 4);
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
            return rectText;
        }
    }
}
