/*
 * Decorative antenna enemy that can be shot apart. The constructor fetches its sprite pieces and
 * sets its stats. While the left part is still alive, each Update moves a slider piece up and down
 * with a looping fader. ExplodeLeft starts a particle chain and a sound when that part is
 * destroyed. Draw layers the background, slider and main frame, or shows the damaged sprite once
 * it is hit, then registers the main frame for the hit flash before calling the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using GameTest;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using ParticleSystem;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotDecAntenaG : DestructableGeom
    {
        // Source
        Texture2D texture;
        /// <summary>
        /// Shared scale for every sprite and offset here; atlas placement offsets are multiplied by
        /// it so they line up with the scaled drawing.
        /// </summary>
        float Scale;

        Rectangle sourceSlider1;
        Vector2 posSlider1;

        FaderS faderSlider;

        Rectangle sourceFon;
        Vector2 posFon;


        SpriteEffects spriteEffects = SpriteEffects.None;

        public RobotDecAntenaG(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelShips;

            Scale = Game1.Scaler1600;

            MainRect = sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena3Main);
            sourceDamaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena4Damaged);
            // Each placement offset is read right after its own GetRobots lookup, so it pairs with
            // the piece just fetched; keep each lookup and its offset together.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;


            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena1Fon);
            posFon = BasicLevelTexture.GetLastPlacement * Scale;


            sourceSlider1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena2Slider);
            posSlider1 = BasicLevelTexture.GetLastPlacement * Scale;
            faderSlider = new FaderS();

            // The collision box has the main sprite's scaled size, with its corner reset to 0,0.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecAntena3Main));
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            // Only the left part is used; the middle and right parts are switched off before
            // RectsAdd registers the boxes.
            midleRect = false;
            rightRect = false;

            hpLeft = 50;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;

            timerBeforeStart = GeometryBuilder.floor * 2000;

            RectsAdd();

            // The looping slider motion starts at once; Update turns its Alpha into the slider's
            // height.
            faderSlider.Start(1, true);
        }
        
        public override void Update(float miliseconds)
        {
            if (!zombieLeft)
            {
                // FaderS is given seconds here, hence the milliseconds are divided by 1000.
                faderSlider.Update(miliseconds / 1000);
                // Y is overwritten every frame, replacing the atlas offset. Alpha 0 gives 18*Scale
                // and Alpha 1 gives 88*Scale, so at Scale 1 the slider travels 70 pixels. Once the
                // left part becomes a zombie, the slider stops where it was.
                posSlider1.Y = 18 * Scale + 70 * faderSlider.Alpha * Scale;
            }

            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            timerLeft = 650;

            // The velocity handed to the effect is the robot's own speed plus the level drift,
            // both multiplied by 1000.
            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotAntennaDeath,
                position,
                speed * 1000f + Level.additionalSpeedVect * 1000f);

            // Two scaled offsets from the robot's position for the explosion effects.
            efOffset.Add(new Vector2(29, 28) * Game1.Scaler1600);
            efOffset.Add(new Vector2(77, 31) * Game1.Scaler1600);

            AudioManager.Play("sfx_explosion_generic_geometry_5");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Intact: background first, then slider, then main frame, so each later piece covers
            // the earlier ones.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture,
                    posFon + position,
                    sourceFon,
                    Microsoft.Xna.Framework.Color.White,
                    0,
                    Vector2.Zero,
                    Scale,
                    spriteEffects,
                    0);

                spriteBatch.Draw(texture,
                    posSlider1 + position,
                    sourceSlider1,
                    Microsoft.Xna.Framework.Color.White,
                    0,
                    Vector2.Zero,
                    Scale,
                    spriteEffects,
                    0);

                spriteBatch.Draw(texture,
                    position,
                    sourceMain,
                    Microsoft.Xna.Framework.Color.White,
                    0,
                    Vector2.Zero,
                    Scale,
                    spriteEffects,
                    0);
            }
            else
            {
                spriteBatch.Draw(texture,
                    position + posDamaged,
                    sourceDamaged,
                    Microsoft.Xna.Framework.Color.White,
                    0,
                    Vector2.Zero,
                    Scale,
                    spriteEffects,
                    0);
            }

            // Flash slot 0 is refreshed every frame with the main frame at the current position,
            // so the hit flash follows the robot; DrawFlash then draws it.
            listOfDrawFlash[0].Init(texture,
                position,
                sourceMain,
                0,
                Scale,
                Vector2.Zero,
                SpriteEffects.None);

            DrawFlash(1, 0.5f);

            base.Draw(spriteBatch);
        }
    }
}
