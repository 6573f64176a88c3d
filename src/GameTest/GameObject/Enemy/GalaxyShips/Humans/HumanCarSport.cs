/*
 * A non-scoring car built from stacked sprites: a rear piece, an engine particle effect, the
 * coloured body and two flickering light layers. Each part gets its own position at construction,
 * and every part is shifted by the same offset each frame, so they stay aligned. The engine effect
 * is created on the first Update and drawn by this class between the rear and the body. Each death
 * path stops the engine effect if it exists. In map-zombie mode the car plays an explosion sound,
 * and when that mode ends it leaves a debris object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanCarSport : Enemy
    {
        Rectangle sourceZad;
        Vector2 positionZad;

        Rectangle sourceFrontLights;
        Vector2 posFrontLights;

        Rectangle sourceBackLights;
        Vector2 posBackLights;


        Rectangle sourceMain;
        Vector2 origin;
        Vector2 offset;

        GameObject.Interface.Fader fader1, fader2;

        /// <summary>
        /// Static, so all cars share one value; each constructor rewrites it with the same result.
        /// </summary>
        static Vector2 enginesOffset;
        ParticleSystem.ParticleSys.BaseEf engines;
        Color engineColor;

        public HumanCarSport(Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            mapZombieMaxTimer = 0.25f;
            drawLevel = 1;
            ChainType = ParticleSystem.ParticleSys.EffectManager.Chain.HumanCarChain;

            texture = Core.Level.levelShips;
            origin = new Vector2(0f, 0f);

            // Scale is adjusted for window width against a 1600 reference; position and speed are
            // given in reference units from the play area's top-left and multiplied by SCALE.
            Scale = Scale * Game1.windowWidth / 1600f;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            // Versions 0, 1 and 2 pick the red, green or blue body; any other value leaves
            // sourceMain empty, so Width and Height come out 0.
            if (setversion == 0)
            {
                sourceMain = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarARed);
                engineColor = Color.White;
            }
            else
                if (setversion == 1)
            {
                sourceMain = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarAGreen);
                engineColor = Color.White;
            }
            else
                    if (setversion == 2)
            {
                sourceMain = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarABlueMain);
                engineColor = Color.White;
            }

            // Each GetLastPlacement read follows its own GetHumans call, so keep each pair
            // together.
            sourceZad = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarAAllZadok);
            positionZad = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            sourceFrontLights = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarAAllFrontLights);
            posFrontLights = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

            sourceBackLights = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarAAllBackLights);
            posBackLights = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;


            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            Health = 20f;
            enemyScore = Game1.EnemyScore.s0;

            // The exhaust point in reference pixels, scaled by Scaler1600.
            enginesOffset = new Vector2(77, 28) * Game1.Scaler1600;

            fader1 = new Fader();
            fader2 = new Fader();
            // Rates and start values are randomised per car, so lights on different cars do not
            // blink in step.
            fader1.Start(Utlities.Helper.Rand(0.0002f, 0.01f), true, Utlities.Helper.Rand(0f, 1000f), Utlities.Helper.Rand(0f, 1000f), 0.55f, 1f);
            fader2.Start(Utlities.Helper.Rand(0.0007f, 0.005f), true, Utlities.Helper.Rand(0f, 1000f), Utlities.Helper.Rand(0f, 1000f), 0.55f, 1f);
        }

        public override void MapZombieMod()
        {
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            base.MapZombieMod();
        }

        public override void MapZombieEnd()
        {

            Rectangle rectDeb = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.CarAAllDebris);
            // The debris offset is scaled by Scaler1600 rather than by Scale.
            Vector2 posDeb = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // The debris receives a random vector within ±50 on each axis, a random value between
            // 0.3 and -0.3, and half the car's speed.
            Core.Level.StaticEnemyManager.debrisObjects.Add(new Objects.RandomObjects.RobotDebris.
                HumanCarDebris(0, Core.Level.StaticEnemyManager, position + posDeb, 
                new Vector2(Utlities.Helper.Rand(-50f, 50f), Utlities.Helper.Rand(-50f, 50f)), new Vector2(0, 0), 0,
                Utlities.Helper.Rand(0.3f,-0.3f), 1f, speed * 0.5f, 1,1));

            base.MapZombieEnd();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // Created here rather than in the constructor; until then engines is null, which
                // is why every use below checks it.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngineAlpha, position + enginesOffset, 35, engineColor);
                engines = Game1.effectManager.GetLastCreated();
                // Hidden from the effect manager's own drawing so Draw can place it between the
                // rear and the body.
                engines.IsDrawble = false;
                engines.ChangeParticle2DTexture(texture);

                startState = false;
            }

            // The map-zombie update runs before movement each frame.
            MapZombieUpdate(dts);

            fader1.Update(dts * 1000);
            fader2.Update(dts * 1000);

            if (engines != null) engines.SetParticlesPosition(position + enginesOffset);

            cb += dts;

            // One offset moves the body and all three attached parts together.
            offset = speed * dts;

            position += offset;
            positionZad += offset;
            posFrontLights += offset;
            posBackLights += offset;

            // Only the box's location changes; its size stays at the constructor value.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, positionZad, sourceZad, color, 0f, origin, Scale, SpriteEffects.None, 0);

            // Drawing order is rear, engine, body, then the front and back lights tinted by their
            // faders.
            if (engines != null) engines.DrawNoCheck(Game1.spriteBatch);

            spriteBatch.Draw(texture, position, sourceMain, color, 0f, origin, Scale, SpriteEffects.None, 0);

            spriteBatch.Draw(texture, posFrontLights, sourceFrontLights, color * fader1.Alpha, 0f, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posBackLights, sourceBackLights, color * fader2.Alpha, 0f, origin, Scale, SpriteEffects.None, 0);
            // Flash slot 0 is refreshed with the body sprite each frame before DrawFlash.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, origin, SpriteEffects.None);

            DrawFlash(1, 2);
        }

        public override void Die()
        {
            IsAlive = false;
            // Die(200) stops the engine effect; each death path does the same.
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
