/*
 * A horizontally mirrored truck enemy that crosses the screen at a fixed velocity, drawing a main
 * sprite with a glow layer and carrying an engine particle effect. The constructor converts design
 * coordinates into screen space and caches the sprite-relative offsets of the glow and hit box,
 * which Update then moves by the same per-frame offset. The engine effect is created on the first
 * Update, not in the constructor, so every die path and the engine repositioning check it for
 * null. When the map-zombie sequence ends, the truck spawns four debris pieces, one of them chosen
 * from two variants by a coin flip.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Weapons;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanCarTruckGarbageFlip : Enemy
    {
        #region Variables

        Rectangle sourceMain;
        Rectangle sourceGlow;

        Vector2 posGlow;
        Vector2 origin;

        Vector2 offset;
        Vector2 offsetboundRect;

        Fader fader1;

        static Vector2 enginesOffset;

        SpriteEffects spriteEffects = SpriteEffects.FlipHorizontally;

        BaseEf engines;
        Color engineColor;

        #endregion Variables

        #region Propereties


        #endregion Propereties

        #region Methods

        public HumanCarTruckGarbageFlip(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            drawLevel = 1;
            mapZombieMaxTimer = 0.475f;
            ChainType = EffectManager.Chain.HumanTruckGarbageChain;
            texture = Level.levelShips;
            origin = new Vector2(0, 0);

            // Scale is rescaled against a 1600-wide layout, so on an 800-wide window it is halved.
            Scale = Scale * Game1.windowWidth / 1600;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorMain);
            // Shifts left by the scaled sprite width, so the given spawn X marks the sprite's
            // right edge rather than its left.
            position.X = position.X - sourceMain.Width * Scale;
            sourceGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorGlow1);

            // GetLastPlacement reflects the most recent GetHumans call, so this must follow the
            // glow lookup directly.
            posGlow.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            // The glow's X placement is mirrored to match the flipped sprite, measured in from the
            // right edge: a 200-wide main, 40-wide glow and placement 20 give (200 - 40 - 20) =
            // 140 before scaling.
            posGlow.X = position.X + (sourceMain.Width - sourceGlow.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;

            // The atlas rectangle's X/Y are offsets from the sprite's corner; they are scaled and
            // kept in offsetboundRect so Update can re-place the box from position each frame.
            boundRect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckRectBig);
            offsetboundRect.X = boundRect.X * Scale;
            offsetboundRect.Y = boundRect.Y * Scale;
            boundRect.X = (int)(position.X + offsetboundRect.X);
            boundRect.Y = (int)(position.Y + offsetboundRect.Y);
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);
            fader1 = new Fader();
            fader1.Start(0.0075f, true, 0f, 0f, 0.4f, 1f);
            fader1.Alpha = Helper.Rand(0.4f, 1f);

            // Static, so every instance shares it; each constructor overwrites it with the same
            // scaled value.
            enginesOffset = new Vector2(30, 78) * Game1.Scaler1600;

            Health = 50;
            enemyScore = Game1.EnemyScore.s0;
            engineColor = Color.Gold;
        }

        /// <summary>
        /// Three explosion sounds are staggered by 0, 100 and 250 delay units before the base
        /// sequence runs.
        /// </summary>
        public override void MapZombieMod()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(100f, "sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(250f, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }

        /// <summary>
        /// Each GetHumans call here is made only to set GetLastPlacement; its return value is
        /// dropped. The placement's X is mirrored against the main sprite's width to suit the
        /// flipped truck, and the pieces get half the truck's velocity as their drift.
        /// </summary>
        public override void MapZombieEnd()
        {
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris3);
            Vector2 b = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            b.X = sourceMain.Width * Game1.Scaler1600 - b.X;

            // Index 5 takes the flipped branch in HumanTruckAllDebris (5 - 3 = 2).
            Level.StaticEnemyManager.debrisObjects.Add(
                new HumanTruckAllDebris(5, Level.StaticEnemyManager, position + b,
                new Vector2(Helper.Rand(25, -25), Helper.Rand(55, 75)), new Vector2(0, 0), 0,
                Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1)
            );

            // A coin flip spawns either piece 3 or piece 4, each with its own launch speed range,
            // never both.
            if (Helper.TrueOrFalse())
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris1);
                b = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                b.X = sourceMain.Width * Game1.Scaler1600 - b.X;

                Level.StaticEnemyManager.debrisObjects.Add(
                    new HumanTruckAllDebris(3, Level.StaticEnemyManager, position + b,
                    new Vector2(Helper.Rand(-15, -30), Helper.Rand(10, 25)), new Vector2(0, 0), 0,
                    Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1)
                );
            }
            else
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckAllDebris2);
                b = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                b.X = sourceMain.Width * Game1.Scaler1600 - b.X;

                Level.StaticEnemyManager.debrisObjects.Add(
                    new HumanTruckAllDebris(4, Level.StaticEnemyManager, position + b,
                    new Vector2(Helper.Rand(-40, -70), Helper.Rand(60, 80)), new Vector2(0, 0), 0,
                    Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1)
                );
            }
                

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris1);
            b = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            b.X = sourceMain.Width * Game1.Scaler1600 - b.X;

            // HumanTruckGarbageDebris flips indices above 1, so piece 2 is mirrored and piece 3
            // below is too.
            Level.StaticEnemyManager.debrisObjects.Add(
                new HumanTruckGarbageDebris(2, Level.StaticEnemyManager, position + b,
                new Vector2(Helper.Rand(-75, -125), Helper.Rand(-35, -50)), new Vector2(0, 0), 0,
                Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1)
            );

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TruckMysorDebris2);
            b = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            b.X = sourceMain.Width * Game1.Scaler1600 - b.X;

            Level.StaticEnemyManager.debrisObjects.Add(
                new HumanTruckGarbageDebris(3, Level.StaticEnemyManager, position + b,
                new Vector2(Helper.Rand(100, 140), Helper.Rand(10, 30)), new Vector2(0, 0), 0,
                Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1)
            );

            base.MapZombieEnd();
        }

        /// <summary>
        /// On the first call the engine effect is created and configured; GetLastCreated has to be
        /// read straight after CreateEffect so it returns that effect.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginesOffset, 45, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(1);
                engines.SetParticleRotation(180f);
                startState = false;
            }

            // Runs before the move, so the engine effect is placed at the position from the end of
            // the last frame.
            MapZombieUpdate(dts);

            if (engines != null)
                engines.SetParticlesPosition(position + enginesOffset);

            cb += dts;
            // One offset is applied to both the sprite and the glow so they stay aligned.
            offset = speed * dts;

            position += offset;
            posGlow += offset;

            // The box is rebuilt from position plus the cached offset, not moved incrementally, so
            // int truncation does not pile up over frames.
            boundRect.X = (int)(position.X + offsetboundRect.X);
            boundRect.Y = (int)(position.Y + offsetboundRect.Y);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Both layers use the same flip and origin, so the glow offset from the constructor
            // lines up with the main sprite.
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffects, 0);
            spriteBatch.Draw(texture, posGlow, sourceGlow, color, 0, origin, Scale, spriteEffects, 0);
            // The flash entry is refreshed each frame with the current position and main source
            // before DrawFlash uses it.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, spriteEffects);
            DrawFlash(1, 0.8f);
        }

        /// <summary>
        /// All three death paths give the engine effect 200 to fade and mark the truck dead. The
        /// null check covers a truck that dies before its first Update.
        /// </summary>
        public override void Die()
        {
            if (engines != null)
                engines.Die(200);
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            if (engines != null)
                engines.Die(200);
            IsAlive = false;
        }

        public override void DieLeft()
        {
            if (engines != null)
                engines.Die(200);
            IsAlive = false;
        }
        #endregion Methods
    }
}
