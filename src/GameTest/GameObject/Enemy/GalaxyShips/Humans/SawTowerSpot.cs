/*
 * Manages a boss spot that holds four IBTower enemies at fixed vertical offsets and moves them
 * along with the spot each frame. Each tower is also registered with Level.StaticEnemyManager, so
 * the enemy manager handles it while this class keeps the references for positioning, drawing
 * passes, closing and replacement. Tower swaps one slot for a new tower of a given type and starts
 * its firing. Die switches every tower with MapZombieMod and schedules a fade on the first fader.
 */
using System.Collections.Generic;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class SawTowerSpot
    {
        List<Fader> faders;
        IBTower[] towers;
        Vector2[] towersPos;
        float Scale;

        Texture2D texture;
        Vector2 position;

        float shahtiTimer;
        bool closeShaht = false;

                

        public SawTowerSpot(Vector2 setposition)
        {
            Scale = Game1.Scaler1600;
            // Ten faders are created and all of them are advanced each Update. Only the first two
            // are configured in this class.
            faders = new List<Fader>(10);
            for (int i = 0; i < 10; i++)
            {
                faders.Add(new Fader());
            }

            faders[0].Alpha = 0;
            faders[0].slowSoft = true;

            faders[1].Start(5f / 1000f, true, 100f , 100f);

            texture = Level.bossTexture;

            towers = new IBTower[4];
            towersPos = new Vector2[4];
            
            // These offsets are in 1600-wide screen units. The towers are stacked in two pairs at
            // the top and bottom of the spot.
            towersPos[0] = new Vector2(55f, 58f) * Game1.Scaler1600;
            towersPos[1] = new Vector2(55f, 172f) * Game1.Scaler1600;
            towersPos[2] = new Vector2(55f, 582f) * Game1.Scaler1600;
            towersPos[3] = new Vector2(55f, 696f) * Game1.Scaler1600;

            for (int i = 0; i < towers.Length; i++)
            {
                // position has not been assigned yet, so each tower starts at its bare offset. The
                // first Update places it relative to the spot. The last argument gets the slot
                // index here.
                towers[i] = new IBTower(Level.StaticBulletManager, position + towersPos[i], 0,i );
                Level.StaticEnemyManager.enemies.Add(towers[i]);
            }
        }

        public void Update(float dts, Vector2 pos)
        {
            position = pos;
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(EnemyManager.elapsedMiliseconds);
            }

            for (int i = 0; i < towers.Length; i++)
            {
                // Towers follow the spot's position as given by the caller each frame, not a
                // position of their own.
                towers[i].Position = position + towersPos[i];
                towers[i].ShataPos();
            } 
        }
        /// <summary>
        /// Replaces slot i, which must be 0 to 3. The old tower is sent to DieLeft and a new tower
        /// of the given type is registered. The third Shoot argument is -3500 plus the pause, so a
        /// 1000 ms pause gives -2500.
        /// </summary>
        public void Tower(float time,int i, int type, int pauseMiliseconds)
        {
            towers[i].DieLeft();
            towers[i] = new IBTower(Level.StaticBulletManager, position + towersPos[i], (byte)type, 0);
            Level.StaticEnemyManager.enemies.Add(towers[i]);
            towers[i].Shoot(time, pauseMiliseconds, -3500 + pauseMiliseconds);
        }

        void CloseAllShaht()
        {
            closeShaht = false;
        }
        public void Draw0(SpriteBatch spriteBatch)
        {
            // Every tower body is drawn in the first pass, before any DrawShahta call, so all
            // shaft layers land over all tower bodies.
            for (int i = 0; i < towers.Length; i++)
            {
                towers[i].Draw1(Game1.spriteBatch);
            }
            for (int i = 0; i < towers.Length; i++)
            {
                towers[i].DrawShahta();   
            }
        }
        public void Draw1(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < towers.Length; i++)
            {
                towers[i].DrawShadowBoss();
            }
         
        }
        public void Close()
        {
            for (int i = 0; i < towers.Length; i++)
            {
                towers[i].Close();
            }
        }
        public void Die()
        {
            for (int i = 0; i < towers.Length; i++)
            {
                towers[i].MapZombieMod();
            }

            // The first fader starts fading over 1250 after a wait of 1000.
            faders[0].FadeOut(1250);
            faders[0].waitPause = 1000;
        }
    }
}
