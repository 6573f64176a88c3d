using GameTest.Core;
using GameTest.Utlities;
using GameTest.BackGroundManager.GeometryTextures;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager
{
    // Плитка: заполняет прямоугольник уровня текстурами GeometryTexturesManager с номерами first..last,
    // выбранными наугад, в слой layer
    class TileManager
    {
        public TileManager(GeometryTexturesManager.GeometryTexturePack type)
        {
        }

        // по плитке каждого вида при загрузке игры, как EnemyManager.CreateAll
        public static void CreateAll()
        {
            Level.GtextureManager = new GeometryTexturesManager(GeometryTexturesManager.GeometryTexturePack.Robots);
            for (int i = 0; i < 10; i++)
                Level.GtextureManager.tileManager.CreateTile(i, Vector2.Zero, Vector2.Zero, 1000, 1000, i, i, 1);
            Level.GtextureManager.Update(5);
        }

        public void CreateTile(int type, Vector2 position, Vector2 speed, int width, int height, int first, int last, int layer)
        {
            Vector2 pos = Helper.LevelPositionFix(position);
            Vector2 vel = Helper.TRueResolutionFixVect(speed / 1000f);
            Rectangle cell = GeometryTexturesManager.TextureRects[first];

            for (int x = 0; x < width; x += cell.Width - 2)
                for (int y = 0; y < height; y += cell.Height - 2)
                {
                    GeometryTexture tile = new GeometryTexture((int)Helper.Rand(first, last + 0.99f), 1f, 0f, 1f, false, false);
                    tile.SetPosition(pos + new Vector2(x, y) * Game1.Scaler1600);
                    tile.speed = vel;
                    tile.scale = Game1.Scaler1600;
                    tile.layer = layer;
                    tile.Active = true;
                    GeometryTexturesManager.velocit[layer] = vel;
                    Level.GtextureManager.lists[layer].Add(tile);
                }
        }
    }
}
