/*
 * Defines a tank truck enemy built as a complex enemy: a main sprite, a Pricep sprite and one
 * fading glow, with three hit modules in addition to an overall box. The constructor places the
 * sprites and modules as scaled atlas offsets from the spawn point and sets a 400 by 80 overall
 * rectangle. Update advances every part by the same speed step, creates the engine effect on its
 * first call, and sets engine power to zero while the truck is stopped. DamageCheck flashes the
 * hit fader and, once health reaches zero or less, starts the map-zombie sequence and deactivates
 * all modules. MapZombieEnd then spawns six debris pieces.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanCarTruckTank : ComplexEnemy
    {
        private Rectangle sourceMain;
        private Vector2 origin;
        private Rectangle sourcePricep;
        private Vector2 posPricep;
        private SpriteEffects spriteEffect = SpriteEffects.None;
        private Rectangle sourceGlow;
        private Vector2 posGlow;
        private Vector2 offset;
        
        private Fader fader1;

        /// <summary>
        /// Static, so all instances share it; each constructor rewrites it with the same scaled
        /// vector.
        /// </summary>
        private static Vector2 enginesOffset;
        private BaseEf engines;
        private Color engineColor; 

        public HumanCarTruckTank(Vector2 setposition, Vector2 setspeed, int timeSpawn) : base(null, setposition, setspeed, timeSpawn, false)
        {
            drawLevel = 1;
            mapZombieMaxTimer = 0.905f;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanTruckTankChain;
            origin = new Vector2(0, 0);
            texture = Level.levelShips;
            Scale = Scale * Game1.windowWidth / 1600f;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            #region load
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAMain);
            sourcePricep = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAPricep);
            posPricep = position + BasicLevelTexture.GetLastPlacement * Scale;
            sourceGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAPricepGlow);
            // The glow adds a fixed (100, -105) nudge, scaled by Scaler1600, on top of its scaled
            // atlas placement.
            posGlow = position + BasicLevelTexture.GetLastPlacement * Scale + new Vector2(100, -105)*Game1.Scaler1600;
            #endregion
            #region Create Rectangle
            // The three modules come from consecutive Humans values starting at 199, cast to the
            // enum, so ship[i] always matches the value 199 + i.
            for (int i = 0; i < 3; i++)
            {
                ship.Add(new ShipModule());
                ship[i].boundRect = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(199 + i));
                // The chained assignment stores the truncated int in both the module's position
                // and its boundRect, so the float position starts on a whole pixel.
                ship[i].position.X = ship[i].boundRect.X = (int)(position.X + ship[i].boundRect.X * Scale);
                ship[i].position.Y = ship[i].boundRect.Y = (int)(position.Y + ship[i].boundRect.Y * Scale);
                ship[i].boundRect.Width = (int)(ship[i].boundRect.Width * Scale);
                ship[i].boundRect.Height = (int)(ship[i].boundRect.Height * Scale);
            }            
            // The overall box is 400 by 80 in unscaled units; at Scale 0.5 it becomes 200 by 40.
            Width = (int)(400 * Scale);
            Height = (int)(80 * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            #endregion
            Health = 50f;
            enemyScore = Game1.EnemyScore.s0;
            fader1 = new Fader();
            fader1.Start(0.0075f, true, 1000, 0, 0.4f, 1f);
            // The next line overwrites this value, so each truck's glow starts at a random alpha
            // drawn with bounds 0.4 and 1.
            fader1.Alpha = 1;
            fader1.Alpha = Helper.Rand(0.4f, 1);
            enginesOffset = new Vector2(172, 74)*Game1.Scaler1600;
            engineColor = Color.Gold; 
        }
        
        public override void MapZombieMod()
        {
            // Four explosion sounds are queued at delays of 100, 250, 550 and 600, with none
            // playing immediately.
            AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(250, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(550, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(600, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            Vector2 temp;
            // A coin flip spawns one of two alternative debris pieces; the other four pieces
            // always spawn, giving six in total.
            if (Helper.TrueOrFalse())
            {
                // The returned rectangle is discarded; the call only sets the placement read next,
                // which is scaled by Scaler1600.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris1);
                temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(0, Level.StaticEnemyManager, position + temp,
                new Vector2(Helper.Rand(25f, -25f),
                    Helper.Rand(55f, 75f)),
                new Vector2(0, 0), 0,
                Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));
            }
            else
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris2);
                temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(1, Level.StaticEnemyManager, position + temp,
                new Vector2(Helper.Rand(15f, 30f),
                    Helper.Rand(10f, 25f)),
                new Vector2(0, 0), 0,
                Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));
            }
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris3);
            temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(2, Level.StaticEnemyManager, position + temp,
            new Vector2(Helper.Rand(40f, 70f),
                Helper.Rand(60f, 80f)),
            new Vector2(0, 0), 0,
            Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris1);
            temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // This piece is placed relative to position, like the shared pieces above.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(0, Level.StaticEnemyManager, position + temp,
            new Vector2(Helper.Rand(-120f, -120f),
                Helper.Rand(10, -10f)),
            new Vector2(0, 0), 0,
            Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris2);
            // The remaining three pieces add their placement to posPricep rather than position, so
            // they spawn where the Pricep sprite currently is.
            temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + posPricep;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(1, Level.StaticEnemyManager, temp,
            new Vector2(Helper.Rand(20f, -20f),
                Helper.Rand(-100, -180f)),
            new Vector2(0, 0), 0,
            Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris3);
            temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + posPricep;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(2, Level.StaticEnemyManager, temp,
            new Vector2(Helper.Rand(50f, 70f),
                Helper.Rand(150, 200f)),
            new Vector2(0, 0), 0,
            Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckADebris4);
            temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 + posPricep;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckDebris(3, Level.StaticEnemyManager, temp,
            new Vector2(Helper.Rand(340f, 400f),
                Helper.Rand(10, -10f)),
            new Vector2(0, 0), 0,
            Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));

            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            MapZombieUpdate(dts);
            // Runs only on the first Update; GetLastCreated must directly follow CreateEffect to
            // return this engine.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 50f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);
                engines.SetParticleRotation(0);
                startState = false;
            }
            if (engines != null)
            {
                engines.SetParticlesPosition(position + enginesOffset);
                // Power is set to zero on each frame where speed exactly equals Vector2.Zero.
                if (speed == Vector2.Zero) engines.SetPower(0);
            }
            fader1.Update(dts * 1000);
            // offset is also read by UpdateBoundShip, so it must be computed before that call.
            offset = speed * dts;
            position += offset;
            posPricep += offset;
            posGlow += offset;
            UpdateBoundShip();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Draw order is main sprite, then Pricep, then the glow on top; only the glow's colour
            // is scaled by fader alpha.
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffect, 0);
            spriteBatch.Draw(texture, posPricep, sourcePricep, color, 0, origin, Scale, spriteEffect, 0);
            spriteBatch.Draw(texture, posGlow, sourceGlow, color * fader1.Alpha, 0, origin, Scale, spriteEffect, 0);
            // Two flash entries are initialised here, matching the count of 2 passed to DrawFlash.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, spriteEffect);
            listOfDrawFlash[1].Init(texture, posPricep, sourcePricep, 0, Scale, origin, spriteEffect);
            DrawFlash(2, 0.8f);
        }

        /// <summary>
        /// The overall box snaps to position with no offset. Modules add offset to their float
        /// positions and truncate only into boundRect, so rounding does not build up from frame to
        /// frame.
        /// </summary>
        private void UpdateBoundShip()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
            for(int i = 0; i < ship.Count; i++)
            {
                ship[i].position +=offset;
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }

        public override void Die()
        {
            // IsAlive is cleared first; the engine, if it was ever created, is then told to die
            // with 100.
            IsAlive = false;
            if (engines != null) engines.Die(100);
        }

        public override void DieLeft()
        {
            IsAlive = false;
            if (engines != null) engines.Die(100);
        }

        public override void DieByCrash()
        {
            IsAlive = false;
            if (engines != null) engines.Die(100);
        }

        /// <summary>
        /// Health is only read here, not reduced. ComplexEnemyHitFader runs on every call, and at
        /// zero or less health the map-zombie sequence starts and every module is set inactive.
        /// </summary>
        public override void DamageCheck(int i)
        {
            ComplexEnemyHitFader();
            if (Health <= 0)
            {
                MapZombieMod();
                for (int s = 0; s < ship.Count; s++) ship[s].isActive = false;
            }
        }
    }
}
