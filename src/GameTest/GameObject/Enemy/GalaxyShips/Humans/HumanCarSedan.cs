/*
 * Defines a sedan enemy in three looks, drawn as a rear part, an engine particle effect, the body
 * and front lights. The constructor maps design coordinates to the screen, picks the body sprite
 * and engine colour by version, and places the rear and lights at their sheet placements. Update
 * creates the engine effect on its first call, then moves every layer and the hit box by one
 * per-frame offset. When destroyed, one explosion sound plays and a single debris piece is
 * spawned.
 */
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using ParticleSystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanCarSedan : Enemy
    {
        /// <summary>
        /// Rear and front light layers are the same for all versions; Update moves their positions
        /// with position.
        /// </summary>
        Rectangle sourceZad;
        Vector2 positionZad;
        Rectangle sourceFrontLights;
        Vector2 posFrontLights;
        Rectangle sourceMain;
        Vector2 origin;
        Vector2 offset;
        BaseEf engines;
        /// <summary>
        /// Extra shift for the body sprite in Draw; versions 0 and 1 set it to (1, 5) scaled,
        /// version 2 leaves it zero.
        /// </summary>
        Vector2 offsetType;
        Color engineColor;
        /// <summary>
        /// Static, so shared by every sedan and rewritten by each constructor.
        /// </summary>
        static Vector2 enginesOffset;
        public HumanCarSedan(Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            mapZombieMaxTimer = 0.25f;
            drawLevel = 1;
            ChainType = EffectManager.Chain.HumanCarChain;
            texture = Level.levelShips;
            origin = new Vector2(0, 0);
            // Same 1600-based scaling as the other cars: a 1920-wide window multiplies Scale by
            // 1.2.
            Scale *= Game1.windowWidth / 1600f;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            // Version 0 gives a red engine, 1 white, 2 yellow with the taxi body.
            if (setversion == 0)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarBRed);
                offsetType = new Vector2(1, 5) * Game1.Scaler1600;
                engineColor = Color.Red;
            }
            else if (setversion == 1)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarBGreen);
                offsetType = new Vector2(1, 5) * Game1.Scaler1600;
                engineColor = Color.White;
            }
            else if (setversion == 2)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarBTaxiMain);
                engineColor = Color.Yellow;
            }
            sourceZad = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarBAllZadok);
            // GetLastPlacement must be read right after the matching GetHumans call to get that
            // layer's placement.
            positionZad = position + (BasicLevelTexture.GetLastPlacement * Scale);
            sourceFrontLights = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarBAllFrontLights);
            posFrontLights = position + (BasicLevelTexture.GetLastPlacement * Scale);
            // The hit box takes its size from the body sprite and starts at position, without
            // offsetType.
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            Health = 20;
            enemyScore = Game1.EnemyScore.s0; 
            enginesOffset = new Vector2(80, 40) * Game1.Scaler1600;
        }



        public override void MapZombieMod()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }
        public override void MapZombieEnd()
        {
            // Only the placement left by this call is used; the debris flies at a random speed of
            // up to 50 on each axis.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAAllDebris);
            Vector2 pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanCarDebris(1, Level.StaticEnemyManager,
                position + pos,
                /*Speed*/ new Vector2(Helper.Rand(-50, 50),
                                      Helper.Rand(-50, 50)),
                /*SpeedRotation*/     new Vector2(0, 0),
                /*Rotation*/          0,
                /*RotationValue*/     Helper.Rand(0.3f, -0.3f),
                /*Alpha*/             1,
                /*SpeedModifier*/     speed * 0.5f,
                /*LayerDepth*/        1, 1));
            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The engine effect is made on the first Update, before MapZombieUpdate; drawing is
            // turned off on it because Draw draws it between the rear and the body.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngineAlpha, position + enginesOffset, 30f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.IsDrawble = false;
                startState = false;
            }
            MapZombieUpdate(dts);
            // The emitter is placed before position advances, so it trails by one frame's offset.
            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);
            cb += dts;
            offset = speed * dts;
            position += offset;
            positionZad += offset;
            posFrontLights += offset;
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Draw order is rear, engine, body shifted by offsetType, front lights.
            spriteBatch.Draw(texture, positionZad, sourceZad, color, 0, origin, Scale, SpriteEffects.None, 0);
            if (engines != null) engines.DrawNoCheck(Game1.spriteBatch);
            spriteBatch.Draw(texture, position + offsetType, sourceMain, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posFrontLights, sourceFrontLights, color, 0, origin, Scale, SpriteEffects.None, 0);
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 2f);
        }

        public override void Die()
        {
            IsAlive = false;
            if (engines != null) engines.Die(200f);
        }
        /// <summary>
        /// Ends the engine effect, if one was made, and marks the sedan dead; DieLeft does the
        /// same.
        /// </summary>
        public override void DieByCrash()
        {
            if (engines != null) engines.Die(200f);
            IsAlive = false;
        }
        public override void DieLeft()
        {
            if (engines != null) engines.Die(200f);
            IsAlive = false;
        }
    }
}
