/*
 * Builds and runs a vertically flipped sports-car enemy from the level ship texture: a body, a
 * rear piece, and front and back light overlays. The constructor picks the body sprite from
 * setversion, converts the spawn point and speed to screen units, and places every overlay against
 * the body's right edge. It also starts two faders with random settings. Update creates the engine
 * particle effect on the first frame, advances both faders, and moves all pieces by one shared
 * offset. Draw tints the front and back lights by the two fader alphas, so the lights pulse
 * independently, and MapZombieEnd leaves one debris piece.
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
    class HumanCarSportFlip : Enemy
    {
        Rectangle       sourceZad;
        Vector2         positionZad;

        Rectangle sourceFrontLights;
        Vector2 posFrontLights;

        Rectangle sourceBackLights;
        Vector2 posBackLights;

        Rectangle       sourceMain;
        /// <summary>
        /// Every piece is drawn with this vertical flip.
        /// </summary>
        SpriteEffects   spriteEffects = SpriteEffects.FlipVertically;

        Vector2         origin, offset;

        /// <summary>
        /// Static and shared by all instances; each constructor rewrites it with the same
        /// expression.
        /// </summary>
        private static Vector2 enginesOffset;

        private BaseEf engines;
        private Color engineColor;

        public HumanCarSportFlip(Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base (null, setposition, setspeed, timeSpawn, false)
        {
            mapZombieMaxTimer = 0.25f;
            drawLevel = 1;

            ChainType = EffectManager.Chain.HumanCarChain;

            texture = Core.Level.levelShips;

            origin = new Vector2(0, 0);

            // Rescales against a 1600-pixel-wide reference window: a Scale of 1 becomes 0.8 at
            // width 1280.
            Scale = Scale * Game1.windowWidth / 1600;

            position.X = (Game1.Left + setposition.X * Game1.SCALE);
            position.Y = (Game1.Top + setposition.Y * Game1.SCALE);

            speed = setspeed * Game1.SCALE;

            // All three versions use a white engine and differ only in body sprite. Any other
            // value leaves sourceMain empty, which makes the size and bounds zero and leaves
            // engineColor at its default.
            if (setversion == 0)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarARed);
                engineColor = Color.White;
            }
            else if (setversion == 1)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAGreen);

                engineColor = Color.White;
            }
            else if (setversion == 2)
            {
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarABlueMain);

                engineColor = Color.White;
            }

            // After this shift the spawn X is the body's right edge.
            position.X = position.X - sourceMain.Width * Scale;

            //zadok init

            sourceZad = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAAllZadok);   
            // Read immediately after fetching the rear piece; the code relies on GetLastPlacement
            // reporting the piece fetched last, so each overlay's lookup and placement must stay
            // paired.
            positionZad.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            // Right-edge rule: body 180 wide, rear 40 wide, placement.X 6 and Scale 0.5 put the
            // rear (180 - 6 - 40) * 0.5 = 67 right of the body's left edge.
            positionZad.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceZad.Width) * Scale;


            sourceFrontLights = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAAllFrontLights);
            posFrontLights.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posFrontLights.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceFrontLights.Width) * Scale;



            sourceBackLights = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAAllBackLights);
            posBackLights.Y = position.Y + BasicLevelTexture.GetLastPlacement.Y * Scale;
            posBackLights.X = position.X + (sourceMain.Width - BasicLevelTexture.GetLastPlacement.X - sourceBackLights.Width) * Scale;







            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            enginesOffset = new Vector2(40f, 25f) * Game1.Scaler1600;

            Health = 20;

            enemyScore = Game1.EnemyScore.s0;


            fader1 = new Fader();
            fader2 = new Fader();

            // Both faders get random rates and random starting values, so two cars spawned
            // together start their light pulses out of step.
            fader1.Start(Helper.Rand(0.0002F, 0.01F), true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), 0.55F, 1f);
            fader2.Start(Helper.Rand(0.0002F, 0.01F), true, Helper.Rand(0f, 1000f), Helper.Rand(0f, 1000f), 0.55F, 1f);
        }
        /// <summary>
        /// Declared after the constructor but initialised there; C# field order does not affect
        /// this.
        /// </summary>
        private Fader fader1; 
        private Fader fader2; 


        public override void MapZombieMod()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            
            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {
            // Only the placement left by this lookup is used, as the debris offset; this class
            // reuses the shared CarAAllDebris entry.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAAllDebris);

            Vector2 debrisOrigin = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // One piece with index 3, a random push of up to 50 in each axis, and half the car's
            // speed.
            Core.Level.StaticEnemyManager.debrisObjects.Add(
               new HumanCarDebris(3,
               Core.Level.StaticEnemyManager,
               position + debrisOrigin,
               new Vector2(Helper.Rand(-50f, 50f), Helper.Rand(-50f, 50f)),
               new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1, this.speed * 0.5f, 1, 1));
            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // Runs only on the first Update, creating the flame at the body position plus
                // enginesOffset.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineAlpha, position + enginesOffset, 35, engineColor);
                // Taken as the most recently created effect, so nothing may create another effect
                // before this line.
                engines = Game1.effectManager.GetLastCreated();
                // Draw renders the flame itself with DrawNoCheck so it sits behind the body.
                engines.IsDrawble = false;
                engines.SetParticleRotation(180);
                engines.ChangeParticle2DTexture(texture);

                startState = false;
            }

            MapZombieUpdate(dts);

            // dts is multiplied by 1000 before it is passed to the faders, so a 0.016-second frame
            // advances them by 16.
            fader1.Update(dts * 1000);
            fader2.Update(dts * 1000);

            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);

            cb += dts;

            // One offset moves the body and all three overlays together, keeping their placement
            // from the constructor.
            offset = speed * dts;

            position += offset;
            positionZad += offset;
            posFrontLights += offset;
            posBackLights += offset;

            // Bounds track the truncated position; the size stays as set in the constructor.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Calls run from the rearmost piece to the frontmost: rear, engine flame, body, then
            // the two lights.
            spriteBatch.Draw(texture, positionZad, sourceZad, color, 0, origin, Scale, spriteEffects, 0f);

            if (engines != null) engines.DrawNoCheck(Game1.spriteBatch);

            spriteBatch.Draw(texture, position, sourceMain, color, 0, origin, Scale, spriteEffects, 0f);

            // Each light's tint is scaled by its own fader's alpha every frame.
            spriteBatch.Draw(texture, posFrontLights, sourceFrontLights, color * fader1.Alpha, 0, origin, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, posBackLights, sourceBackLights, color * fader2.Alpha, 0, origin, Scale, spriteEffects, 0f);

            // The hit flash uses the body sprite at the body position, with the same scale and
            // flip.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, origin, spriteEffects);
            DrawFlash(1, 2f);
        }
        public override void Die()
        {
            // Each death path marks the car dead and ends the engine effect; the null check covers
            // a death before the first Update.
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
