/*
 * Draws a destructible generator decoration from five sprite layers: a background, two sliders, a
 * rotating third slider and the main body. Update drives the two sliders from one looping FaderS
 * so that they move toward and away from each other, and it spins the third slider, but only while
 * zombieLeft is false. Once damagedLeft is set, Draw shows only the damaged sprite. ExplodeLeft
 * starts a death chain at the current position, sets the explosion offsets and plays a sound.
 * Every source rectangle is paired with the placement read right after its lookup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotDecGeneratorBigG : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;
        
        Rectangle sourceSlider1;
        Vector2 posSlider1;
        FaderS faderSlider;

        Rectangle sourceFon;
        Vector2 posFon;

        Rectangle sourceSlider2;
        Vector2 posSlider2;

        Rectangle sourceSlider3;
        Vector2 posSlider3;
        Vector2 originSlider3;
        float rotationSlider3;

        public RobotDecGeneratorBigG(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelShips;
            Scale = Game1.Scaler1600;
            
            // Every GetRobots call here is followed at once by GetLastPlacement or GetLastOrigin,
            // which read back that call's data. Reordering these calls would pair the wrong
            // offsets with the wrong sprites.
            MainRect = sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator3Main);
            sourceDamaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator4Damaged);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator1Fon);
            posFon = BasicLevelTexture.GetLastPlacement * Scale;
            
            sourceSlider1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator2Slider1);
            posSlider1 = BasicLevelTexture.GetLastPlacement * Scale;

            sourceSlider2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator2Slider2);
            posSlider2 = BasicLevelTexture.GetLastPlacement * Scale;

            sourceSlider3 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator2Slider3);
            posSlider3 = BasicLevelTexture.GetLastPlacement * Scale;
            // The origin is not multiplied by Scale because SpriteBatch origins are measured in
            // source-texture pixels.
            originSlider3 = BasicLevelTexture.GetLastOrigin;

            faderSlider = new FaderS();

            // The collision rectangle is scaled from the main sprite and then moved to the origin,
            // so it is relative to position.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigGenerator3Main));
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            midleRect = false;
            rightRect = false;

            faderSlider.Start(1f, true, 0f);
            hpLeft = 60f;
            enemyScore = Game1.EnemyScore.s100;
            spellPower = 0.05f;
            // The start delay grows by 2000 for each unit of GeometryBuilder.floor.
            timerBeforeStart = GeometryBuilder.floor * 2000;
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            if (!zombieLeft)
            {
                // The fader receives seconds, while the rotation below is driven by milliseconds
                // at 0.002 radians per millisecond, which is 2 radians per second.
                faderSlider.Update(miliseconds / 1000);
                rotationSlider3 += 0.002f * miliseconds;
                // Only X is animated, and the placement Y is kept. As alpha goes from 0 to 1,
                // slider 1 moves from 9 to 56 and slider 2 moves from 103 to 56 (both scaled), so
                // they meet when alpha is 1. At alpha 0.5 they sit at 32.5 and 79.5.
                posSlider1.X = 9 * Scale +  47 * faderSlider.Alpha * Scale;
                posSlider2.X = 103 * Scale - 47 * faderSlider.Alpha * Scale;
            }
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            // The base explosion runs first, and then these fields set the left part's timer,
            // slider offset and effect offsets.
            timerLeft = 700f;

            slider = new Vector2(Helper.FixX(20), Helper.FixX(30));
            // The chain's velocity is the object's speed plus the level's extra speed, both
            // multiplied by 1000.
            chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotBigGeneratorDeath, position, speed * 1000 + Level.additionalSpeedVect * 1000);

            // Three effect offsets are added in scaled source pixels, measured from the object's
            // position.
            efOffset.Add(new Vector2(22, 39) * Game1.Scaler1600);
            efOffset.Add(new Vector2(80, 13) * Game1.Scaler1600);
            efOffset.Add(new Vector2(95, 29) * Game1.Scaler1600);
            AudioManager.Play("sfx_explosion_generic_geometry_5");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The layers are drawn back to front: background, the two sliders, the rotating slider
            // and then the main body on top.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, posFon + position, sourceFon, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, posSlider1 + position, sourceSlider1, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, posSlider2 + position, sourceSlider2, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, posSlider3 + position, sourceSlider3, Color.White, rotationSlider3, originSlider3, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);

            }

            // The flash always uses the intact main sprite at position, even after the damaged
            // sprite has replaced it.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.9f);

            base.Draw(spriteBatch);
        }
        
    }
}
