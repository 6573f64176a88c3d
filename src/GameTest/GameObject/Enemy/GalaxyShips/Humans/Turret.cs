/*
 * Drives a boss spot that carries three IBTower enemies and slides them sideways into view and
 * back out. Everything slides by distanceBtm.X, which is maxDistanceBtm times (1 −
 * faders[0].Alpha): alpha 0 puts the towers the full 270 scaled units away, and alpha 1 puts them
 * in place. The towers are also registered with the level's enemy manager, but every frame Update
 * pins each one to the spot's position plus its fixed offset. Tower swaps in three new towers,
 * starts the slide-in and makes them shoot, and Die turns the towers into zombies and fades the
 * slide back out. Draw is empty; the visible layers come from Draw1.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Bullets;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class TowerSpot : Enemy
    {
        /// <summary>
        /// Sheet patch stretched by fonScale and tinted c30 to paint the backdrop behind the
        /// towers.
        /// </summary>
        Rectangle white = new Rectangle(529, 6, 20, 20);
        List<Fader> faders; List<ShipGears> gears;
        IBTower[] towers; Vector2[] towersPos;
        Vector2 fonPos = new Vector2(42, 42) * Game1.Scaler1600;
        Vector2 fonScale = new Vector2(4, 16)*Game1.Scaler1600;
        Color c30 = new Color(0, 0, 0);
        float shahtiTimer;
        bool closeShaht;
        Vector2 distanceBtm;
        float maxDistanceBtm = 270*Game1.Scaler1600;

        public TowerSpot(Vector2 setposition) : base(Core.Level.StaticBulletManager, setposition, Vector2.Zero, 0, false)
        {
            Scale = Game1.Scaler1600;
            dontDieAfterDeath = true;
            isCollisioned = false; isGeometryCollisioned = false;

            // Ten faders are stepped every frame; indices 0 to 2 are the ones this class reads.
            faders = new List<Fader>(10); 
            for (int i = 0; i < 10; i++)
            {
                faders.Add(new Fader());
            }
            // Alpha 0 starts the towers fully slid out, and Draw1 draws nothing until it rises.
            faders[0].Alpha = 0; faders[0].slowSoft = true;
            // Cross-fades gear 0 against gear 1 (its vertically flipped twin) in Update.
            faders[1].Start(0.005f, true, 100, 100);

            gears = new List<ShipGears>();
            texture = Core.Level.bossTexture;

            int ccg = 361;
            for (int i = 0; i < 3; i++)
            {
                gears.Add(new ShipGears());
                gears[i].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + ccg));
                BasicLevelTexture.newSystem = true;
                gears[i].position = BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
            }
            gears[1].spriteEffects = SpriteEffects.FlipVertically;

            Width = (int)(47 * Scale); Height = (int)(53 * Scale);
            boundRect = new Rectangle(0, 0, 0, 0);
            // Zero-sized box at X = 1600 scaled, reset to the same value in every Update.
            boundRect.X = (int)(1600 * Game1.Scaler1600);

            towers = new IBTower[3];
            towersPos = new Vector2[3];
            towersPos[0] = new Vector2(48, 52) * Game1.Scaler1600;
            towersPos[1] = new Vector2(48, 167) * Game1.Scaler1600;
            towersPos[2] = new Vector2(48, 280) * Game1.Scaler1600;

            // Computed before the towers are built so they spawn already slid out.
            distanceBtm.X = maxDistanceBtm*(1 - faders[0].Alpha);

            for (int i = 0; i < towers.Length; i++)
            {
                towers[i] = new IBTower(bulletManager, position + towersPos[i]+distanceBtm, 0, i);
                Core.Level.StaticEnemyManager.enemies.Add(towers[i]);
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Keeps the spot moving with the level scroll.
            position.X += Core.Level.additionalOffset;
            boundRect.X = (int)(1600 * Game1.Scaler1600);

            distanceBtm.X = maxDistanceBtm * (1 - faders[0].Alpha);

            for (int i = 0; i < faders.Count; i++)
            {
                // Faders take EnemyManager.elapsedMiliseconds, not dts.
                faders[i].Update(EnemyManager.elapsedMiliseconds);
            }
            gears[0].color = Color.White * faders[1].Alpha;
            gears[1].color = Color.White * (1- faders[1].Alpha);

            if (startState)
            {
                startState = false;
            }

            for (int i = 0; i < towers.Length; i++)
            {
                // Re-pinning every frame overrides any movement by the manager; ShataPos runs
                // after the new position is set.
                towers[i].Position = position + distanceBtm + towersPos[i];
                towers[i].ShataPos();
            }
        }

        public void Tower(float time, int p1,int p2,int p3)
        {
            // Slide-in starts after the given time delay.
            faders[0].Start(0.0003f,false,time);
            faders[2].Start(0.001f, false, shahtiTimer - 3000);
            faders[2].waitPause = 2500;

            distanceBtm.X = maxDistanceBtm * (1 - faders[0].Alpha);

            byte pnt;
            for (int i = 0; i < towers.Length; i++)
            {
                pnt = 0;
                // Arguments are cast to byte, so in the default unchecked context 256 becomes 0.
                if (i == 0) pnt = (byte)p1;
                else if (i == 1) pnt = (byte)p2;
                else if (i == 2) pnt = (byte)p3;

                // The old tower is dismissed before its replacement is added, so the manager keeps
                // one live tower per slot.
                towers[i].DieLeft();
                towers[i] = new IBTower(bulletManager, position + towersPos[i] + distanceBtm, pnt, i);
                Core.Level.StaticEnemyManager.enemies.Add(towers[i]);
            }
            // All three towers are built before any of them is told to shoot.
            for (int i = 0; i < towers.Length; i++)
            {
                towers[i].Shoot(time, 3500, 0);
            }
        }

        void CloseAllShaht()
        {
            closeShaht = false;
        }

        /// <summary>
        /// Drawing happens only through Draw1.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            
        }

        public void Draw1(SpriteBatch spriteBatch)
        {
            // No layer draws while the towers are fully slid out.
            if (faders[0].Alpha > 0)
            {
                // Backdrop first, so towers, shafts, gears and shadows all sit on top of it.
                spriteBatch.Draw(texture, fonPos + distanceBtm + position, white, c30, 0, Vector2.Zero, fonScale, SpriteEffects.None, 0);

                for (int i = 0; i < towers.Length; i++)
                {
                    towers[i].Draw1(Game1.spriteBatch);
                }

                for (int i = 0; i < towers.Length; i++)
                {
                    towers[i].DrawShahta();
                }

                for (int i = 0; i < gears.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            spriteBatch.Draw(texture, gears[i].position + position + distanceBtm, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, gears[i].spriteEffects, 0);
                            break;
                        default:
                            spriteBatch.Draw(texture, gears[i].position + position + distanceBtm, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, gears[i].spriteEffects, 0);
                            break;
                    }
                }

                // Shadows are drawn last, over the gears.
                for (int i = 0; i < towers.Length; i++)
                {
                    towers[i].DrawShadowBoss();
                }
            }
        }

        public override void Die()
        {
            for (int i = 0; i < towers.Length; i++)
            {
                towers[i].MapZombieMod();
            }
            // As alpha falls after the pause, distanceBtm grows and slides the towers back out
            // until Draw1 stops drawing at 0.
            faders[0].FadeOut(1250);
            faders[0].waitPause = 1000;
        }
    }
}
