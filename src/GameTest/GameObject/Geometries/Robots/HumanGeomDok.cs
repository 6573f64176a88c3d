/*
 * A destructible level geometry that draws a main sprite with three light overlays and, once its
 * left part is destroyed, a debris sprite with one blinking light. The constructor fetches source
 * rectangles and their placements from BasicLevelTexture, starts four faders, sets a single
 * shrunken bounding rectangle and registers it with RectsAdd. Update advances the faders before
 * the base update. ExplodeLeft switches to the destroyed state and restarts the third light's
 * fader. Draw picks the intact or damaged sprites from damagedLeft, then draws the flash and the
 * base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomDok : DestructableGeom
    {
        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;

        /// <summary>
        /// Offsets from position, already multiplied by Scale, at which the light rectangles are
        /// drawn.
        /// </summary>
        Vector2 light1Pos, light2Pos, light3Pos;
        Rectangle light1, light2, light3, light3A;
        /// <summary>
        /// light1Fader and light2Fader drive the alpha of their lights, light3Fader is used only
        /// after destruction, and light4Fader only decides whether the damaged light3 blinks or
        /// stays dimmed.
        /// </summary>
        Fader light1Fader, light2Fader, light3Fader, light4Fader;

        public HumanGeomDok(Vector2 position, Vector2 speed,
            int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            MainRect = sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.dokMain);
            MainRect.Width = MainRect.Width;
            MainRect.Height = MainRect.Height;

            light1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.dokLight1);
            // GetLastPlacement is read right after each GetHumans call and scaled, so each offset
            // is paired with the rectangle just fetched.
            light1Pos = BasicLevelTexture.GetLastPlacement * Scale;

            light2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.dokLight2);
            light2Pos = BasicLevelTexture.GetLastPlacement * Scale;

            light3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.dokLight3);
            light3Pos = BasicLevelTexture.GetLastPlacement * Scale;

            light3A = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.dokLight3A);

            light1Fader = new Fader();
            light2Fader = new Fader();
            light3Fader = new Fader();
            light4Fader = new Fader();


            light1Fader.Start(0.004f, true, 500f, 500f, 0.15f, 1f);
            // Set after Start and only on light1Fader, so its timing differs from light2Fader
            // despite identical Start arguments.
            light1Fader.waitPause = 800f;
            light2Fader.Start(0.004f, true, 500f, 500f, 0.15f, 1f);
            light3Fader.Start(0.01f, true, 50f, 1000f, 0.3f, 1f, 0.005f);
            light4Fader.Start(0.0015f, true, 0f, 0f);

            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.dokDebris);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            // Example: a fixed width of 100 becomes 80 and the height drops to 90%, with the box
            // anchored at X = 15 scaled pixels and Y = 0.
            BoundRectLeft = Utlities.Helper.FixRect1600(MainRect);

            BoundRectLeft.X = (int)(15 * Game1.Scaler1600);
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = (int)(BoundRectLeft.Width * 0.8f);
            BoundRectLeft.Height = (int)(BoundRectLeft.Height * 0.9f);

            // Only the left bounding rectangle stays enabled; the middle and right ones are
            // switched off before RectsAdd.
            midleRect = false;
            rightRect = false;

            //HP
            hpLeft = 15f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            // Called last, after BoundRectLeft and the flags have their final values.
            RectsAdd(); 
        }

        public override void Update(float miliseconds)
        {
            // Faders advance before base.Update, so Draw uses alphas for the current frame.
            light1Fader.Update(miliseconds);
            light2Fader.Update(miliseconds);
            light3Fader.Update(miliseconds);
            light4Fader.Update(miliseconds);

            base.Update(miliseconds);
        }

        protected override void ExplodeLeft() 
        {
            base.ExplodeLeft();
            slider = new Vector2(60, 60) * Game1.Scaler1600;

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            // The chain's velocity is the object's speed plus the level's extra speed, both
            // multiplied by 1000; for example, speed (0.1, 0) with no extra speed gives (100, 0).
            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanDockDeath,
                position, speed * 1000 + Core.Level.additionalSpeedVect * 1000);
            timerLeft = 700.0f;
            fliped = true;

            // Two effect offsets in 1600-scale pixels, scaled like every other position here.
            efOffset.Add(new Vector2(40, 28) * Game1.Scaler1600);
            efOffset.Add(new Vector2(86, 9) * Game1.Scaler1600);

            // The third light's fader is stopped and restarted with a tenfold rate (0.1 instead of
            // 0.01) and 10-unit timings, so it blinks quickly in the damaged state.
            light3Fader.StopOut();
            light3Fader.Start(0.1f, true, 10, 10, 0.3f, 1f);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position,
                    sourceMain, Color.White, 0f, Vector2.Zero, Scale,
                    spriteEffects, 0f);
                spriteBatch.Draw(texture, position + light1Pos,
                    light1, Color.White * light1Fader.Alpha, 0f,
                    Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, position + light2Pos,
                    light2, Color.White * light2Fader.Alpha, 0f,
                    Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, position + light3Pos,
                    light3, Color.White, 0f, Vector2.Zero, Scale,
                    spriteEffects, 0f);
            }
            else 
            {
                spriteBatch.Draw(texture, position + posDamaged,
                    sourceDamaged, Color.White, 0f, Vector2.Zero, Scale,
                    spriteEffects, 0f);

                // light4Fader acts as a switch: above 0.8 alpha, light3 shows its own blinking
                // alpha, otherwise it is held at 0.3.
                if(light4Fader.Alpha > 0.8f)
                    spriteBatch.Draw(texture, position + light3Pos,
                        light3, Color.White * light3Fader.Alpha, 0f, Vector2.Zero, Scale,
                        spriteEffects, 0f);
                else
                {
                    spriteBatch.Draw(texture, position + light3Pos,
                        light3, Color.White * 0.3f, 0f, Vector2.Zero, Scale,
                        spriteEffects, 0f);
                }
            }

            // The flash always uses sourceMain at position, even while the debris sprite is shown.
            Geometry.listOfDrawFlash[0].Init(texture, position,
                sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.65f);

            base.Draw(spriteBatch);
        }
    }
}
