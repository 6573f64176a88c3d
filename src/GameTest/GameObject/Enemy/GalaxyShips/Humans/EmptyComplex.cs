/*
 * Defines a static enemy built from eight atlas pieces drawn around its position at a shared
 * scale. Update only runs the base map-zombie handling, ticks ten faders and clears startState.
 * When the map-zombie handler fires, it spawns one droid explosion before passing on to the base.
 * Each of the three death overrides just clears IsAlive.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.GameObject;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.Core;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class EmptyComplex : Enemy
    {
        List<Fader> faders;
        List<ShipGears> gears;

        public EmptyComplex(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            faders = new List<Fader>(10);
            for (int i = 0; i < 10; i++) faders.Add(new Fader());

            gears = new List<ShipGears>();

            texture = Level.levelShips;
            int i2 = 243;
            int init2 = 0;
            for (int i = 0; i < 8; i++)
            {
                gears.Add(new ShipGears());

                gears[init2].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(i + i2));
                // Set after each GetHumans lookup and before the placement and origin are read
                // back on the next lines.
                BasicLevelTexture.newSystem = true;
                // Placement is scaled by the same factor that Scale receives below, because Scale
                // has not yet been rescaled at this point.
                gears[init2].position = BasicLevelTexture.GetLastPlacement * (Scale * Game1.windowWidth / 1600f);
                gears[init2].origin = BasicLevelTexture.GetLastOrigin;
                init2++;
            }

            Scale = Scale * Game1.windowWidth / 1600f;
            speed = setspeed * Game1.SCALE;

            // For example, with Scale at 1 and a 1280-pixel window, Scale becomes 0.8, giving
            // Width 37 and Height 42 after truncation.
            Width = (int)(47f * Scale);
            Height = (int)(53f * Scale);

            boundRect = new Rectangle(0, 0, Width, Height);
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            Health = 20;
            enemyScore = Game1.EnemyScore.s0;

            drawLevel = 1;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            MapZombieUpdate(dts);
            // Faders advance by EnemyManager.elapsedMiliseconds, not by dts.
            for (int i = 0; i < faders.Count; i++) faders[i].Update(EnemyManager.elapsedMiliseconds);

            if (startState)
            {
                startState = false;
            }
        }

        bool detonated;
        Vector2 tmpPos1;
        public override void MapZombieEnd()
        {
            base.MapZombieEnd();
        }

        public override void MapZombieMod()
        {
            // The detonated flag makes the explosion and the base call happen only once, however
            // often this is called.
            if (!detonated)
            {
                RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidD, position + new Vector2(30, 30) * Game1.Scaler1600,
                    Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);

                detonated = true;
                base.MapZombieMod();
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Gear positions are offsets, so each piece is drawn at the enemy's position plus its
            // offset.
            for(int i = 0;i<gears.Count;i++)
           spriteBatch.Draw(texture, gears[i].position + position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, SpriteEffects.None, 0f);
           DrawFlash(1, 0.8f);
        }

        public override void Die()
        {
            // None of the death overrides calls the base method; each only marks the enemy as
            // dead.
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
