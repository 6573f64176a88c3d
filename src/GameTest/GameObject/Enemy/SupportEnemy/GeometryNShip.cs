/*
 * A hidden one-shot spawner driven by a text record. On its first Update it parses the record's
 * numeric fields, then either asks Level.GtextureManager to create a geometry texture or
 * overwrites a shared velocity entry, and dies at once; Draw does nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.Utlities;
using GameTest.GameObject.Geometries;
using GameTest.BackGroundManager;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class GeometryNShip : Enemy
    {
        EnemyManager manager;
        string[] words;
        Vector2 gposition;
        Vector2 gspeed;
        int gsize;
        int gnumber;
   
        int subtype;
       


        bool vert;
        bool horizont;

        public GeometryNShip(EnemyManager enemyManager, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn,bool delay, string[] enemy)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
              manager=enemyManager;
              words = enemy;

            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            FixResolution();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            // Fields are read in fixed order from index 2: subtype, speed, position X and Y,
            // velocity X and Y, start time, offset X and Y, remain time, alpha, then the h and v
            // flags, so words needs at least 15 entries; Convert.ToInt32 throws on non-numeric
            // text.
            int a = 2;

            subtype = Convert.ToInt32(words[a++]);
                int setspeed = Convert.ToInt32(words[a++]);
                Vector2 setposition = Vector2.Zero;
                setposition.X = Convert.ToInt32(words[a++]);
                setposition.Y = Convert.ToInt32(words[a++]);
                Vector2 setvelocity = Vector2.Zero;
                setvelocity.X = Convert.ToInt32(words[a++]);
                setvelocity.Y = Convert.ToInt32(words[a++]);
                // Start time is given in milliseconds, e.g. 1500 becomes 1.5.
                float starttime = Convert.ToInt32(words[a++]) / 1000f;
                Vector2 positionOffset = Vector2.Zero;
                positionOffset.X = Convert.ToInt32(words[a++]);
                positionOffset.Y = Convert.ToInt32(words[a++]);
                float remaintime = Convert.ToInt32(words[a++]);
                int alphaa = Convert.ToInt32(words[a++]);
                vert = horizont = false;
                // Each flag is set only by the exact string h or v in its own slot.
                if (words[a++] == "h") horizont = true;
                if (words[a++] == "v") vert = true;
           // A positive subtype creates a texture; zero or negative uses -subtype as an index into
           // GeometryTexturesManager.velocit, e.g. subtype -3 with velocity (500, 0) stores (0.5,
           // 0) at index 3.
           if(subtype > 0) Level.GtextureManager.CreateGeometryTexture(setposition, subtype, setvelocity, positionOffset, starttime,  setspeed, remaintime, alphaa,vert,horizont);
            else
           GeometryTexturesManager.velocit[-subtype] = setvelocity/1000f;
            // Dying after the single Update means the record is applied only once.
            Die();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

        }

        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieByCrash()
        {

            IsAlive = false;
        }
    }
}
