/*
 * Builds and runs a vertically flipped limousine enemy made of separate sprite pieces cut from the
 * level ship texture: a body, a back section, and front and back glow overlays. The constructor
 * picks the piece set from setversion and converts the spawn point and speed to screen units. It
 * then places each piece against the body's right edge, using the placement read after each
 * texture lookup. Update creates a trailing engine particle effect on the first frame, then moves
 * the body and every piece by one shared offset so they stay locked together. Draw layers the
 * engine effect between the back pieces and the body, and MapZombieEnd breaks the car into two
 * debris pieces.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;



namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanCarLimoFlip : Enemy
    {
        /// <summary>
        /// Back section source and screen position; the position is fixed against the body in the
        /// constructor and afterwards only moved with it.
        /// </summary>
        Rectangle       sourceBack;
        Vector2         positionBack;

        Rectangle       sourceFrontGlow;
        Vector2         posFrontGlow;

        Rectangle       sourceBackGlow;
        Vector2         posBackGlow;

        Rectangle       sourceMain;
        SpriteEffects   spriteEffects = SpriteEffects.FlipVertically;

        Vector2         origin, offset;
        /// <summary>
        /// Set to 3, 4 or 5 by version and used in MapZombieEnd as debris indices t*2 and 1+t*2;
        /// any other setversion leaves it 0.
        /// </summary>
        int             t;

        Fader           fader1;
        Fader           fader2;


        /// <summary>
        /// Static, so every instance shares one value; each constructor writes it again from the
        /// same expression.
        /// </summary>
        private static Vector2 enginesOffset;

        private BaseEf engines;
        private Color engineColor;

        public HumanCarLimoFlip(Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion):base(null, setposition, setspeed, timeSpawn, false)
        {
            mapZombieMaxTimer = 0.5f;

            ChainType = EffectManager.Chain.HumanLimusinChain; 
            
            drawLevel = 1;
            texture = Core.Level.levelShips;

            origin = new Vector2(0, 0);

            // Rescales against a 1600-pixel-wide reference window: at a window width of 1280, a
            // Scale of 1 becomes 0.8.
            Scale = Scale * Game1.windowWidth / 1600;

            position.X = (Game1.Left + setposition.X * Game1.SCALE);
            position.Y = (Game1.Top + setposition.Y * Game1.SCALE);

            speed = setspeed * Game1.SCALE;

            // Versions 0 to 2 differ only in sprite set and t. Any other value leaves sourceMain
            // an empty rectangle, so Width, Height and the bounding box are zero and engineColor
            // keeps its default.
            if (setversion == 0)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinAMain);
                // Moving left by the scaled body width makes the spawn X the body's right edge
                // rather than its left edge.
                position.X = position.X - sourceMain.Width * Scale;

                sourceBack = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimuzinABack);
                // GetLastPlacement is read straight after the matching GetHumans call; the code
                // relies on it reporting the piece fetched last, so the order of these lines
                // matters.
                positionBack.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
                // The piece's right edge sits placement.X in from the body's right edge: body 200
                // wide, back 60 wide, placement.X 10 and Scale 0.5 give an X offset of (200 - 60 -
                // 10) * 0.5 = 65.
                positionBack.X = position.X + (sourceMain.Width - sourceBack.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;

                engineColor = Color.White;

                t = 3;
            }
            else if (setversion == 1)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinBMain);
                position.X = position.X - sourceMain.Width * Scale;

                sourceBack = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimuzinBBack);
                positionBack.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
                positionBack.X = position.X + (sourceMain.Width - sourceBack.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;

                engineColor = Color.White;

                t = 4;
            }
            else if (setversion == 2)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinCMain);
                position.X = position.X - sourceMain.Width * Scale;

                sourceBack = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimuzinCBack);
                positionBack.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
                positionBack.X = position.X + (sourceMain.Width - sourceBack.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;

                engineColor = Color.White;

                t = 5;
            }


            // Both glow overlays are shared by all versions and are placed with the same
            // right-edge rule, using whichever body rectangle was chosen above.
            sourceFrontGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinAllFrontGlow);   
            posFrontGlow.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posFrontGlow.X = position.X + (sourceMain.Width - sourceFrontGlow.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;


            sourceBackGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinAllBackGlow);
            posBackGlow.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posBackGlow.X = position.X + (sourceMain.Width - sourceBackGlow.Width - BasicLevelTexture.GetLastPlacement.X) * Scale;



            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            Health = 20;

            enemyScore = Game1.EnemyScore.s0;

            fader1 = new Fader();
            fader2 = new Fader();

            fader1.Start(Helper.Rand(0.0002F, 0.01F), true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), 0.55F, 1f);
            fader2.Start(Helper.Rand(0.0007F, 0.005F), true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), 0.55F, 1f);

            // Scaled by Scaler1600 rather than Scale.
            enginesOffset = new Vector2(50f, 39f) * Game1.Scaler1600;


        }

        public override void MapZombieMod()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            // A second copy of the same explosion sound is queued with a delay of 200, so the
            // crash plays two overlapping bursts.
            AudioManager.PlayDelaySound(200, "sfx_explosion_generic_regular_1");

            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            // The returned rectangle is discarded; the call is made only for the placement it
            // leaves behind, which becomes the debris spawn offset from the car position.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinADebris1);

            Vector2 debrisOrigin = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // First piece gets index t*2 (8 when t is 4), a leftward push of 80 to 110, and half
            // the car's current speed.
            Core.Level.StaticEnemyManager.debrisObjects.Add(
               new HumanLimusinDebris(t*2,
               Core.Level.StaticEnemyManager,

               position + debrisOrigin,
               new Vector2(Helper.Rand(-80f, -110f), Helper.Rand(-15f, 15f)),
               new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1, this.speed * 0.5f, 1, 1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.LimyzinADebris2);
            debrisOrigin = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


            // Second piece takes the next index (9 when t is 4) and is pushed right at 140 to 400.
            Core.Level.StaticEnemyManager.debrisObjects.Add(
               new HumanLimusinDebris(1 + t*2,
               Core.Level.StaticEnemyManager,

               position + debrisOrigin,
               new Vector2(Helper.Rand(140f, 400f), Helper.Rand(-15f, 15f)),
               new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1, this.speed * 0.5f, 1, 1));
            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Runs once, on the first Update, creating the engine effect at the body position plus
            // enginesOffset.
            if (startState)
            {
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineAlpha, position + enginesOffset, 35, engineColor);
                // The handle is taken as the most recently created effect, so no other effect may
                // be created between this and CreateEffect.
                engines = Game1.effectManager.GetLastCreated();
                // Draw renders the effect itself through DrawNoCheck, which puts the flame between
                // the back pieces and the body.
                engines.IsDrawble = false;
                engines.ChangeParticle2DTexture(texture);

                engines.SetParticleRotation(-180);

                startState = false;
            }

            MapZombieUpdate(dts);

            // The engine is repositioned every frame so the flame follows the moving car.
            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);

            cb += dts;

            // One offset moves the body and all three attached pieces, so their constructor
            // placement never drifts: speed (-200, 0) at dts 0.016 moves each 3.2 pixels left.
            offset = speed * dts;

            position += offset;
            positionBack += offset;
            posFrontGlow += offset;
            posBackGlow += offset;

            // Only the corner follows the position, truncated to whole pixels; the size set in the
            // constructor never changes.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Calls run from the rearmost piece to the frontmost: back glow, back section, engine
            // flame, body, front glow.
            spriteBatch.Draw(texture, posBackGlow, sourceBackGlow, color, 0, origin, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, positionBack, sourceBack, color, 0, origin, Scale, spriteEffects, 0f);

            if (engines != null) engines.DrawNoCheck(Game1.spriteBatch);

            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffects, 0f);

            spriteBatch.Draw(texture, posFrontGlow, sourceFrontGlow, color, 0, origin, Scale, spriteEffects, 0f);


            // The hit flash is set up from the body sprite alone, at the body position with the
            // same scale and flip.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, spriteEffects);
            DrawFlash(1, 0.8f);
        }
        public override void Die()
        {
            // Each death path marks the car dead and ends the engine effect with the value 200;
            // the null check covers a death before the first Update has created it.
            IsAlive = false;

            if (engines != null) engines.Die(200);
        }
        public override void DieByCrash()
        {
            IsAlive = false;

            if (engines != null) engines.Die(200);
        }
        public override void DieLeft()
        {
            IsAlive = false;
            if (engines != null) engines.Die(200);
        }
    }
}
