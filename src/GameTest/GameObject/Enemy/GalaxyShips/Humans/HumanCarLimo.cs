/*
 * Defines a limousine enemy in one of three looks, drawn as a back panel, a back glow, an engine
 * particle effect, the main body and a front glow, in that order. The constructor maps design
 * coordinates to the screen, chooses sprites by version and places each layer at its sheet
 * placement. Update moves every layer by the same per-frame offset and keeps the engine effect and
 * hit box with it. The engine effect is made only on the first Update, so it may be null until
 * then. When destroyed, the explosion sounds play and two debris halves are spawned, picked by
 * version.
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
    class HumanCarLimo : Enemy
    {
        /// <summary>
        /// Each extra layer keeps its own sheet rectangle and screen position; Update adds the same
        /// offset to all of them so they stay aligned with position.
        /// </summary>
        Rectangle sourceBack;
        Vector2 positionBack;
        Rectangle sourceFrontGlow;
        Vector2 posFrontGlow;
        Rectangle sourceBackGlow;
        Vector2 posBackGlow;
        Rectangle sourceMain;
        Vector2 origin;
        Vector2 offset;
        /// <summary>
        /// fader1 sets the alpha of both glow layers in Draw; fader2 is started and advanced in
        /// Update but Draw does not read it.
        /// </summary>
        Fader fader1;
        Fader fader2;
        /// <summary>
        /// Static, so every limo shares one value; each constructor writes it again from the same
        /// formula.
        /// </summary>
        static Vector2 enginesOffset;
        BaseEf engines;
        Color engineColor;

        /// <summary>
        /// Version index 0, 1 or 2; MapZombieEnd turns it into debris indices t*2 and 1+t*2.
        /// </summary>
        int t;

        public HumanCarLimo(Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            mapZombieMaxTimer = 0.5f;
            ChainType = EffectManager.Chain.HumanLimusinChain;
            drawLevel = 1;
            texture = Level.levelShips;
            origin = new Vector2(0, 0);
            // Scale is adjusted to a 1600-pixel-wide layout; at a window width of 1920 it is
            // multiplied by 1.2.
            Scale *= Game1.windowWidth / 1600f;
            // setposition is in design units: scaled by Game1.SCALE and offset from the
            // playfield's left and top edges.
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;
            // Only the main and back sprites and t differ by version; the engine colour is white
            // in all three.
            if (setversion == 0)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinAMain);
                sourceBack = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimuzinABack);
                // GetLastPlacement is read right after GetHumans, so it holds the back panel's
                // placement, scaled and added to the body position.
                positionBack = position + (BasicLevelTexture.GetLastPlacement * Scale);
                engineColor = Color.White;
                t = 0;
            }
            else if (setversion == 1)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinBMain);
                sourceBack = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimuzinBBack);
                positionBack = position + (BasicLevelTexture.GetLastPlacement * Scale);
                engineColor = Color.White;
                t = 1;
            }
            else if (setversion == 2)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinCMain);
                sourceBack = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimuzinCBack);
                positionBack = position + (BasicLevelTexture.GetLastPlacement * Scale);
                engineColor = Color.White;
                t = 2;
            }
            sourceFrontGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinAllFrontGlow);
            posFrontGlow = position + (BasicLevelTexture.GetLastPlacement * Scale);
            sourceBackGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinAllBackGlow);
            posBackGlow = position + (BasicLevelTexture.GetLastPlacement * Scale); 
            // The hit box is the main sprite's scaled size at position; the glow and back layers
            // do not widen it.
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            fader1 = new Fader();
            fader2 = new Fader();
            // Both faders get start arguments drawn at random per instance, so different limos do
            // not start their glows from the same values.
            fader1.Start(Helper.Rand(0.0002f, 0.01f), true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), 0.55f, 1f);
            fader2.Start(Helper.Rand(0.0007f, 0.005f), true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), 0.55f, 1f);
            // Point where the engine particles are emitted, relative to position, scaled from
            // 1600-based units.
            enginesOffset = new Vector2(285, 43) * Game1.Scaler1600;
            Health = 20;
            enemyScore = Game1.EnemyScore.s0; 
        }

        public override void MapZombieMod()
        {
            // One explosion sound now and a second copy after a delay of 200.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.PlayDelaySound(200, "sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }
        public override void MapZombieEnd()
        {
            // The returned rectangle is discarded; the call is made for the placement that
            // GetLastPlacement gives on the next line, so the two lines must stay in this order.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinADebris1);
            Vector2 pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Debris index t*2, e.g. 2 for version 1; a negative X speed sends this half to the
            // left, and half of the limo's speed carries over.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanLimusinDebris(t * 2, Level.StaticEnemyManager,
                position + pos,
                /*Speed*/ new Vector2(Helper.Rand(-80, -110),
                                      Helper.Rand(-15, 15)),
                /*SpeedRotation*/     new Vector2(0, 0),
                /*Rotation*/          0,
                /*RotationValue*/     Helper.Rand(0.3f, -0.3f),
                /*Alpha*/             1,
                /*SpeedModifier*/     speed * 0.5f,
                /*LayerDepth*/        1, 1));
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinADebris2);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Debris index 1+t*2, e.g. 3 for version 1; a positive X speed sends this half to the
            // right.
            Level.StaticEnemyManager.debrisObjects.Add(new HumanLimusinDebris(1 + t * 2, Level.StaticEnemyManager,
                position + pos,
                /*Speed*/ new Vector2(Helper.Rand(80, 110),
                                      Helper.Rand(-15, 15)),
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
            // On the first Update only, the engine effect is created and fetched with
            // GetLastCreated, which must follow CreateEffect directly to get this effect.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngineAlpha, position + enginesOffset, 35f, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                // Drawing is turned off on the effect itself; Draw draws it with DrawNoCheck so it
                // sits between the back layers and the body.
                engines.IsDrawble = false;
                engines.ChangeParticle2DTexture(texture);
                engines.SetParticleRotation(0);
                startState = false;
            }
            fader1.Update(dts * 1000);
            fader2.Update(dts * 1000);
            // The emitter is placed before position advances, so it trails the body by one frame's
            // offset.
            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);
            cb += dts;
            offset = speed * dts;
            position += offset;
            positionBack += offset;
            posFrontGlow += offset;
            posBackGlow += offset;
            // The hit box follows position, truncated to whole pixels.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Later draws cover earlier ones: back, back glow, engine, body, front glow.
            spriteBatch.Draw(texture, positionBack, sourceBack, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posBackGlow, sourceBackGlow, color * fader1.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
            if (engines != null) engines.DrawNoCheck(Game1.spriteBatch);
            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posFrontGlow, sourceFrontGlow, color * fader1.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
            // The hit flash reuses the main sprite at position.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 0.8f);
        }

        /// <summary>
        /// All three death paths mark the limo dead and hand the engine effect a Die(200f) call if
        /// it exists.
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
