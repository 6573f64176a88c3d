/*
 * Owns every background geometry sprite, sorted into six layer lists, along with the static tables
 * those sprites read. The tables hold atlas rectangles and pivot origins indexed by type, plus a
 * per-layer velocity, frame offset and scroll factor. The constructor calls Choose to build the
 * tables for one pack before any sprite is created. Each frame, Update computes every layer's
 * offset before moving the sprites, so each GeometryTexture.Update reads the current frame's
 * offset, and sprites that leave the screen are removed there. Draw(layer) renders one list, so
 * the caller can interleave layers with other drawing.
 */
using System.Collections.Generic;

using GameTest.Core;
using GameTest.GameObject.Geometries;
using GameTest.Utlities;
using GameTest.BackGroundManager;
using GameTest.BackGroundManager.GeometryTextures;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameTest.BackGroundManager
{
    class GeometryTexturesManager
    {
        /// <summary>
        /// Selects which atlas rectangles Choose loads; only Robots fills any, and the other packs
        /// leave TextureRects as they already are.
        /// </summary>
        public enum GeometryTexturePack { Pritates, Humans, Zombies, Robots }

        public TileManager tileManager;

        public static GeometryTexturePack type1;

        public List<List<GeometryTexture>> lists;

        /// <summary>
        /// Shared by all instances and indexed by GeometryTexture.type; origins[i] is half the
        /// padded size of TextureRects[i].
        /// </summary>
        public static Rectangle[] TextureRects = new Rectangle[100];
        public static Vector2[] origins = new Vector2[100];

        /// <summary>
        /// Per-layer shift for the current frame, recomputed in Update from velocit and the level
        /// scroll.
        /// </summary>
        public static Vector2[] offsets;
        /// <summary>
        /// Per-layer velocity in pixels per millisecond, written by each GeometryTexture
        /// constructor.
        /// </summary>
        public static Vector2[] velocit = new Vector2[10];

        /// <summary>
        /// Per-layer multiplier on Level.additionalOffset; Choose sets all ten entries to 1, so
        /// every layer takes the full level scroll.
        /// </summary>
        public static float[] speedKoefs;

        /// <summary>
        /// Scratch values reused by CreateGeometryTexture.
        /// </summary>
        GeometryTexture tmpTexture;

        Vector2 tPos;
        Vector2 tSpeed;

        /// <summary>
        /// The static pack is set before the tables are built, and the TileManager receives the
        /// same pack.
        /// </summary>
        public GeometryTexturesManager(GeometryTexturePack type)
        {
            type1 = type;
            Choose(type);
            tileManager = new TileManager(type);
        }

        /// <summary>
        /// Example: velocit (0.1, 0) with a 16 ms frame gives a 1.6 px X shift, plus
        /// Level.additionalOffset × speedKoefs[i]. All ten offsets are computed, although lists
        /// holds only six layers.
        /// </summary>
        public void Update(float miliseconds)
        {
            for (int i = 0; i < offsets.Length; i++)
            {
                offsets[i] = velocit[i]*miliseconds;
                offsets[i].X += Level.additionalOffset * speedKoefs[i];
            }

            for (int num = 0; num < lists.Count; num++)
            {
                for (int i = 0; i < lists[num].Count;i++)
                {
                    lists[num][i].Update(miliseconds);
                    if (!lists[num][i].Active)
                    {
                        // Stepping i back after RemoveAt keeps the element that slid into slot i
                        // from being skipped.
                        lists[num].RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// layer must be 0 to 5, the range of lists.
        /// </summary>
        public void Draw(int layer)
        {
            for (int i = 0; i < lists[layer].Count; i++){
                lists[layer][i].Draw();
            }
        }

        /// <summary>
        /// speed is divided by 1000, turning a per-second value into the per-millisecond rate that
        /// Update multiplies by frame time. alhpa arrives as 0–255 and is mapped to 0–1, and
        /// rotation arrives in degrees. layer indexes both lists (six) and velocit (ten), so it
        /// must be below six.
        /// </summary>
        public void CreateGeometryTexture(Vector2 pos, int type, Vector2 speed, Vector2 offset, float scale, float rotationDegree, float alhpa, int layer, bool vert, bool horizont)
        {
            tPos = Helper.LevelPositionFix(pos);
            tPos += Helper.TRueResolutionFixVect(offset);
            tSpeed = Helper.TRueResolutionFixVect(speed / 1000f);

            tmpTexture = new GeometryTexture(type, tPos, tSpeed, scale*Game1.Scaler1600, (float) Helper.DegreeToRadians(rotationDegree),
                alhpa/255f, layer, vert, horizont);
            lists[layer].Add(tmpTexture);
        }

        void Choose(GeometryTexturePack type)
        {
            // Replaces the per-layer arrays, so velocities from an earlier pack are dropped;
            // TextureRects and origins are static and are not replaced.
            offsets = new Vector2[10];
            velocit = new Vector2[10];

            speedKoefs = new float[10];

            for (int i = 0; i < speedKoefs.Length; i++)
            {
                speedKoefs[i] = 1;
            }

            speedKoefs[0] = 1;

            // Six layer lists, each with room for 400 sprites before it has to grow.
            lists = new List<List<GeometryTexture>>(6);

            for (int i = 0; i < 6; i++)
            {
                lists.Add(new List<GeometryTexture>(400));
            }

            int j;

            switch (type)
            {
                case GeometryTexturePack.Pritates:
                    break;
                case GeometryTexturePack.Humans:
                    break;
                case GeometryTexturePack.Zombies:
                    break;
                case GeometryTexturePack.Robots:

                    TextureRects[0] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain);
                    TextureRects[1] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain);
                    TextureRects[2] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformBMain);
                    TextureRects[3] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDMain);
                    TextureRects[4] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAMain);
                    TextureRects[5] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformSmall);


                    TextureRects[6] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GGeneratorMain);
                    TextureRects[7] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleSide);
                    TextureRects[8] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GLighterMain);
                    TextureRects[9] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTop);
                    TextureRects[10] = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleMain);


                    TextureRects[11] = new Rectangle(1498, 1254, 42, 42);
                    TextureRects[12] = new Rectangle(1929, 1257, 108, 20);
                    TextureRects[13] = new Rectangle(1487, 1304, 155, 101);
                    TextureRects[14] = new Rectangle(1650, 1335, 35, 20);

                    TextureRects[15] = new Rectangle(1697, 1298, 64, 56);
                    TextureRects[16] = new Rectangle(1771, 1299, 24, 53);
                    TextureRects[17] = new Rectangle(1805, 1296, 147, 97);
                    TextureRects[18] = new Rectangle(1965, 1299, 79, 100);

                    TextureRects[19] = new Rectangle(1498, 1423, 134, 57);
                    TextureRects[20] = new Rectangle(1655, 1376, 135, 104);
                    TextureRects[21] = new Rectangle(1805, 1405, 146, 178);
                    TextureRects[22] = new Rectangle(1967, 1405, 79, 179);

                    TextureRects[23] = new Rectangle(1691, 1534, 99, 98);
                    TextureRects[24] = new Rectangle(1805, 1588, 151, 58);
                    TextureRects[25] = new Rectangle(1967, 1588, 79, 55);
                    TextureRects[26] = new Rectangle(1701, 1646, 75, 54);

                    j = 27;

                    TextureRects[j++] = new Rectangle(1187, 537, 75, 96);
                    TextureRects[j++] = new Rectangle(1270, 536, 146, 99);
                    TextureRects[j++] = new Rectangle(1433, 539, 75, 96);
                    TextureRects[j++] = new Rectangle(1660, 543, 76, 97);
                    TextureRects[j++] = new Rectangle(1739, 542, 73, 98);
                    TextureRects[j++] = new Rectangle(1815, 542, 74, 98);
                    TextureRects[j++] = new Rectangle(1891, 542, 74, 98);
                    TextureRects[j++] = new Rectangle(1968, 542, 76, 97);

                    TextureRects[j++] = new Rectangle(1189, 639, 146, 192);
                    TextureRects[j++] = new Rectangle(1343, 644, 146, 192);
                    TextureRects[j++] = new Rectangle(1660, 644, 76, 96);
                    TextureRects[j++] = new Rectangle(1739, 644, 74, 96);
                    TextureRects[j++] = new Rectangle(1815, 643, 74, 96);
                    TextureRects[j++] = new Rectangle(1892, 644, 73, 96);
                    TextureRects[j++] = new Rectangle(1968, 643, 75, 96);
                    TextureRects[j++] = new Rectangle(1806, 744, 73, 96);
                    TextureRects[j++] = new Rectangle(1886, 743, 78, 192);
                    TextureRects[j++] = new Rectangle(1966, 743, 78, 192);

                    // The block above writes 18 entries from 27, ending at 45, and the next writes
                    // 7, ending at 52, so these resets start each block where the previous one
                    // ended.
                    j = 45;

                    TextureRects[j++] = new Rectangle(1738, 643, 74, 96);
                    TextureRects[j++] = new Rectangle(1891, 643, 73, 96);
                    TextureRects[j++] = new Rectangle(1663, 743, 73, 96);
                    TextureRects[j++] = new Rectangle(1898, 939, 146, 192);
                    TextureRects[j++] = new Rectangle(1691, 850, 145, 191);
                    TextureRects[j++] = new Rectangle(1691, 850, 145, 191);
                    TextureRects[j++] = new Rectangle(1966, 743, 78, 192);

                    j = 52;

                    TextureRects[j++] = new Rectangle(1906, 1137, 137, 138);
                    TextureRects[j++] = new Rectangle(1697, 1048, 137, 138);
                    TextureRects[j++] = new Rectangle(1343, 839, 137, 138);
                    TextureRects[j++] = new Rectangle(1193, 836, 137, 138);
                    TextureRects[j++] = new Rectangle(1518, 686, 137, 138);
                    TextureRects[j++] = new Rectangle(1518, 542, 137, 138);

                    break;
            }

            // Grows each of the 100 rectangles by one pixel on every side. For example, index 11
            // (1498, 1254, 42, 42) becomes (1497, 1253, 44, 44), and entries never filled become
            // (-1, -1, 2, 2).
            for (int i = 0; i < TextureRects.Length; i++)
            {
                if (TextureRects != null)
                {
                    TextureRects[i].X -= 1;
                    TextureRects[i].Y -= 1;
                    TextureRects[i].Width += 2;
                    TextureRects[i].Height += 2;
                }
            }

            // Integer division halves the padded size, so index 13 at 157×103 gets origin (78,
            // 51).
            for (int i = 0; i < origins.Length; i++)
            {
                origins[i].X = TextureRects[i].Width / 2;
                origins[i].Y = TextureRects[i].Height / 2;
            }
        }
    }
}
