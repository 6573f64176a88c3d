/*
 * Defines a garbage truck enemy with a single body sprite and a glow whose alpha pulses from a
 * fader. Its hit box is a separate rectangle from the sprite sheet, kept at a scaled offset from
 * position. Update creates the engine effect on its first call, then moves the body, glow, engine
 * and hit box each frame. When destroyed, three explosion sounds play and four debris pieces are
 * spawned, one of them chosen at random from two.
 */
using GameTest.Core;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using ParticleSystem;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanCarTruckGarbage : Enemy
    {
        Rectangle sourceMain;
        Rectangle sourceGlow;
        Vector2 posGlow;
        Vector2 origin;
        Vector2 offset;
        /// <summary>
        /// Scaled offset from position to the hit box's corner, taken from the sheet rectangle's X
        /// and Y.
        /// </summary>
        Vector2 offsetboundRect;
        /// <summary>
        /// Static, so shared by every truck and rewritten by each constructor.
        /// </summary>
        static Vector2 enginesOffset;
        BaseEf engines;
        Color engineColor;
        Fader fader1;

        /// <summary>
        /// Takes no version argument; the truck has one look and a gold engine.
        /// </summary>
        public HumanCarTruckGarbage(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            drawLevel = 1;
            mapZombieMaxTimer = 0.475f;
            ChainType = EffectManager.Chain.HumanTruckGarbageChain;
            texture = Level.levelShips;
            origin = new Vector2(0, 0);
            Scale *= Game1.windowWidth / 1600f;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorMain);
            sourceGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorGlow1);
            posGlow = position + (BasicLevelTexture.GetLastPlacement * Scale);
            // The sheet rectangle for the hit box is read as an offset and a size relative to the
            // sprite: with X = 10 and Scale = 1.2 the offset is 12, and width and height are
            // scaled in the same way.
            boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckRectBig);
            offsetboundRect.X = boundRect.X * Scale;
            offsetboundRect.Y = boundRect.Y * Scale;
            boundRect.X = (int)(position.X + offsetboundRect.X);
            boundRect.Y = (int)(position.Y + offsetboundRect.Y);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);
            // Health is 50, against 20 for the limo and sedan.
            Health = 50;
            enemyScore = Game1.EnemyScore.s0;
            fader1 = new Fader();
            // The fader starts with fixed arguments; Alpha is first set to 1 and then overwritten
            // by a random value from 0.4 to 1, so trucks start their glow at different strengths.
            fader1.Start(0.0075f, true, 0, 0, 0.4f, 1);
            fader1.Alpha = 1;
            fader1.Alpha = Helper.Rand(0.4f, 1);
            enginesOffset = new Vector2(180, 80) * Game1.Scaler1600;
            engineColor = Color.Gold;
        }



        public override void MapZombieMod()
        {
            // One explosion sound now and two more after delays of 100 and 250.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(100, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(250, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }
        public override void MapZombieEnd()
        {
            Vector2 pos;
            // A coin flip chooses which of two truck pieces spawns; only one of them is added.
            if (Helper.TrueOrFalse())
            {
                // The returned rectangle is discarded; the call leaves the placement read on the
                // next line.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris1);
                pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(0, Level.StaticEnemyManager,
                    position + pos,
                    /*Speed*/ new Vector2(Helper.Rand(25, -25),
                                          Helper.Rand(55, 75)),
                    /*SpeedRotation*/     new Vector2(0, 0),
                    /*Rotation*/          0,
                    /*RotationValue*/     Helper.Rand(0.3f, -0.3f),
                    /*Alpha*/             1,
                    /*SpeedModifier*/     speed * 0.5f,
                    /*LayerDepth*/        1, 1));
            }
            else
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris2);
                pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(1, Level.StaticEnemyManager,
                    position + pos,
                    /*Speed*/ new Vector2(Helper.Rand(15, 30),
                                          Helper.Rand(10, 25)),
                    /*SpeedRotation*/     new Vector2(0, 0),
                    /*Rotation*/          0,
                    /*RotationValue*/     Helper.Rand(0.3f, -0.3f),
                    /*Alpha*/             1,
                    /*SpeedModifier*/     speed * 0.5f,
                    /*LayerDepth*/        1, 1));
            }
            // The three pieces from here on are always added, giving four debris pieces in total.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris3);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckAllDebris(2, Level.StaticEnemyManager,
                position + pos,
                /*Speed*/ new Vector2(Helper.Rand(40, 70),
                                      Helper.Rand(60, 80)),
                /*SpeedRotation*/     new Vector2(0, 0),
                /*Rotation*/          0,
                /*RotationValue*/     Helper.Rand(0.3f, -0.3f),
                /*Alpha*/             1,
                /*SpeedModifier*/     speed * 0.5f,
                /*LayerDepth*/        1, 1));
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris1);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The first garbage piece flies left and upward; the second flies right.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckGarbageDebris(0, Level.StaticEnemyManager,
                position + pos,
                /*Speed*/ new Vector2(Helper.Rand(-75, -125),
                                      Helper.Rand(-35, -50)),
                /*SpeedRotation*/     new Vector2(0, 0),
                /*Rotation*/          0,
                /*RotationValue*/     Helper.Rand(0.3f, -0.3f),
                /*Alpha*/             1,
                /*SpeedModifier*/     speed * 0.5f,
                /*LayerDepth*/        1, 1));
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris2);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.debrisObjects.Add(new HumanTruckGarbageDebris(1, Level.StaticEnemyManager,
                position + pos,
                /*Speed*/ new Vector2(Helper.Rand(100, 140),
                                      Helper.Rand(10, 30)),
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
            MapZombieUpdate(dts);
            // Unlike the cars, this uses the RobotEngine effect with layer depth 1 and leaves its
            // drawing on; Draw does not draw it.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 45f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);
                engines.SetParticleRotation(0);
                startState = false;
            }
            // The emitter is placed before position advances, so it trails by one frame's offset.
            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);
            cb += dts;
            offset = speed * dts;
            position += offset;
            posGlow += offset;
            // The fader is advanced with dts multiplied by 1000, the same scaling the limo uses.
            fader1.Update(dts * 1000);
            // The hit box is rebuilt from position plus the stored offset, so it stays at its
            // place on the sprite.
            boundRect.X = (int)(position.X + offsetboundRect.X);
            boundRect.Y = (int)(position.Y + offsetboundRect.Y);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // The body is drawn first and the glow over it, faded by fader1.
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posGlow, sourceGlow, color * fader1.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 0.8f);
        }

        /// <summary>
        /// All three death paths mark the truck dead and call Die(200f) on the engine effect if it
        /// exists.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            if (engines != null) engines.Die(200f);
        }
        public override void DieByCrash()
        {
            IsAlive = false;
            if (engines != null) engines.Die(200f);
        }
        public override void DieLeft()
        {
            IsAlive = false;
            if (engines != null) engines.Die(200f);
        }
    }
}
