/*
 * Defines a medium truck enemy drawn as one hull sprite plus three glow overlays whose alpha comes
 * from three faders. The constructor converts spawn coordinates to screen space, reads sprite
 * rectangles and their placements from the level atlas, and builds a hit box kept as a scaled
 * offset from the hull. Each Update moves the hull, glows and hit box by one shared speed step. On
 * its first call, Update also attaches an engine particle effect, which the Die methods later
 * stop. When the map-zombie sequence ends, the truck spawns four debris pieces.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Core;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanCarTruckMed : Enemy
    {
        private Rectangle sourceMain, sourceGlow1, sourceGlow2, sourceGlow3;
        private Vector2 posGlow1, posGlow2, posGlow3;
        /// <summary>
        /// offsetboundRect keeps the hit box's already-scaled offset from position, so Update can
        /// rebuild the box each frame without rescaling.
        /// </summary>
        private Vector2 origin, offset, offsetboundRect;
        /// <summary>
        /// Static, so every instance shares one value; each constructor rewrites it with the same
        /// scaled vector.
        /// </summary>
        private static Vector2 enginesOffset;
        /// <summary>
        /// Stays null until the first Update creates the effect, which is why every use below is
        /// null-checked.
        /// </summary>
        private BaseEf engines;

        private Fader fader1, fader2, fader3;
        private Color engineColor;
        
        public HumanCarTruckMed(Vector2 setposition, Vector2 setspeed, int timeSpawn) : base(null, setposition, setspeed, timeSpawn, false)
        {
            drawLevel = 1;
            mapZombieMaxTimer = 0.475f;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanTruckGarbageChain;
            texture = Level.levelShips;
            origin = new Vector2(0, 0);
            // Scales relative to a 1600-pixel-wide window: at windowWidth 800 the sprite is drawn
            // at half its previous Scale.
            Scale = Scale * Game1.windowWidth / 1600f;
            // Spawn coordinates are multiplied by Game1.SCALE and then shifted by Game1.Left and
            // Game1.Top; speed gets the same SCALE factor.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            #region load
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedMain);
            sourceGlow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedGlow1);
            // GetLastPlacement is read right after each GetHumans call, so each glow takes the
            // placement of the rectangle just fetched; reordering these lines would pair glows
            // with the wrong placement.
            posGlow1 = position + BasicLevelTexture.GetLastPlacement * Scale; 
            sourceGlow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedGlow2);
            posGlow2 = position + BasicLevelTexture.GetLastPlacement * Scale;
            sourceGlow3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMedGlow3);
            posGlow3 = position + BasicLevelTexture.GetLastPlacement * Scale;
            #endregion
            #region Create Rectangle
            // The atlas rectangle's X and Y act as an offset from the hull, scaled like the
            // sprite: for X = 20 and Scale 0.5 the box starts 10 pixels right of position.
            boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckRectBig);
            offsetboundRect.X = boundRect.X * Scale; 
            offsetboundRect.Y = boundRect.Y * Scale;
            boundRect.X = (int)(position.X + offsetboundRect.X); 
            boundRect.Y = (int)(position.Y + offsetboundRect.Y);
            boundRect.Width = (int)(boundRect.Width * Scale); 
            boundRect.Height = (int)(boundRect.Height * Scale);
            #endregion
            Health = 50f;
            enemyScore = Game1.EnemyScore.s0;
            enginesOffset = new Vector2(180, 77)*Game1.Scaler1600;
            engineColor = Color.White;
                        
            fader1 = new Fader();
            fader2 = new Fader();
            fader3 = new Fader();
            // fader1 differs from the other two in two Start arguments, while fader2 and fader3
            // share Start arguments and differ only in waitPause (600 versus 1200).
            fader1.Start(0.01f, true, 100f, 0f, 0.4f, 1f);
            fader1.waitPause = 0;
            fader2.Start(0.01f, true, 100f, 500f, 0.5f, 1f);
            fader2.waitPause = 600;
            fader3.Start(0.01f, true, 100f, 500f, 0.5f, 1f);
            fader3.waitPause = 1200;
        }

        public override void MapZombieMod()
        {
            // One explosion sound plays at once and two more follow at delays of 100 and 250, all
            // before the base sequence runs.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(250, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            Vector2 temp;
            // A coin flip spawns one of two alternative debris pieces; the three pieces after the
            // if/else always spawn, so exactly four appear.
            if (Helper.TrueOrFalse())
            {
                // The returned rectangle is discarded; the call only sets the placement read next,
                // which is scaled by Scaler1600 rather than by Scale.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris1);
                temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                // Each piece inherits half the truck's speed, plus a randomised vector and a
                // random value between -0.3 and 0.3.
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

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris1);
            temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckMedDebris(0, Level.StaticEnemyManager, position + temp,
            new Vector2(Helper.Rand(-75f, -125f),
                Helper.Rand(-35f, -50f)),
            new Vector2(0, 0), 0,
            Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris2);
            temp = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckMedDebris(1, Level.StaticEnemyManager, position + temp,
            new Vector2(Helper.Rand(100f, 140f),
                Helper.Rand(10, 30f)),
            new Vector2(0, 0), 0,
            Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));
            
            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            MapZombieUpdate(dts);
            // startState is true only until the first Update, so the engine effect is created
            // once; GetLastCreated must follow CreateEffect directly to fetch that same effect.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 45f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);
                engines.SetParticleRotation(0);
                startState = false;
            }
            // The particles are moved to the hull each frame so they follow it.
            if (engines != null)
                engines.SetParticlesPosition(position + enginesOffset);
           
            // The faders receive elapsed time multiplied by 1000.
            fader1.Update(dts*1000);
            fader2.Update(dts*1000);
            fader3.Update(dts*1000);
            cb += dts;
            // One shared step moves the hull and all glows, keeping the overlays fixed relative to
            // the hull; the hit box is then rebuilt from position plus its stored offset,
            // truncated to int.
            offset = speed * dts;
            position += offset; 
            posGlow1 += offset;
            posGlow2 += offset;
            posGlow3 += offset;
            boundRect.X = (int)(position.X + offsetboundRect.X);
            boundRect.Y = (int)(position.Y + offsetboundRect.Y);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, 0, 0);
            // Glow colour is multiplied by each fader's Alpha, so the overlays fade while the hull
            // stays opaque.
            spriteBatch.Draw(texture, posGlow1, sourceGlow1, color * fader1.Alpha, 0, origin, Scale, 0, 0);
            spriteBatch.Draw(texture, posGlow2, sourceGlow2, color * fader2.Alpha, 0, origin, Scale, 0, 0);
            spriteBatch.Draw(texture, posGlow3, sourceGlow3, color * fader3.Alpha, 0, origin, Scale, 0, 0);

            // The flash entry is re-initialised every frame with the hull's current position;
            // DrawFlash's first argument matches the single entry set here.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, 0);
            DrawFlash(1, 0.8f);
        }

        public override void Die()
        {
            // engines is null if the truck dies before its first Update; otherwise the effect is
            // told to die with 200.
            if(engines != null) engines.Die(200);
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            if (engines != null) engines.Die(200);
            IsAlive = false;
        }

        public override void DieLeft()
        {
            if (engines != null) engines.Die(200);
            IsAlive = false;
        }

    }
}
