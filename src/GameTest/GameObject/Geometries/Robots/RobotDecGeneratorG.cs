/*
 * Draws a smaller destructible generator decoration from a background, a main body and one slider.
 * The slider moves up and down, driven by a looping FaderS, but only while zombieLeft is false.
 * Once damagedLeft is set, Draw shows only the damaged sprite. ExplodeLeft adds a distortion
 * effect and a set explosion offset by the slider vector, one effect offset and a sound.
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
    class RobotDecGeneratorG : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;

        Rectangle sourceSlider1;
        Vector2 posSlider1;
        FaderS faderSlider;

        Rectangle sourceFon;
        Vector2 posFon;

        public RobotDecGeneratorG(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelShips;
            Scale = Game1.Scaler1600;

            // Each GetRobots lookup is followed by GetLastPlacement for that same entry, so the
            // call order ties each offset to its sprite.
            MainRect = sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator3Main);
            sourceDamaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator4Damaged);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator1Fon);
            posFon = BasicLevelTexture.GetLastPlacement * Scale;
            
            sourceSlider1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator2Slider);
            posSlider1 = BasicLevelTexture.GetLastPlacement * Scale;


            faderSlider = new FaderS();
            
            // The collision rectangle is the scaled main sprite moved to the origin, so it is
            // relative to position.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator3Main));
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
                      
            midleRect = false;
            rightRect = false;

            faderSlider.Start(1f, true, 0f);
            hpLeft = 55f;
            enemyScore = Game1.EnemyScore.s25;
            spellPower = 0.05f;
            // The start delay grows by 2000 for each unit of GeometryBuilder.floor.
            timerBeforeStart = GeometryBuilder.floor * 2000;
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            if (!zombieLeft)
            {
                // The fader receives seconds. As alpha goes from 0 to 1, the slider Y goes from 19
                // to 39 scaled units, and at alpha 0.5 it sits at 29. The placement X is kept.
                faderSlider.Update(miliseconds / 1000);
                posSlider1.Y = 19 * Scale + 20 * faderSlider.Alpha * Scale;
            }

            
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            
            timerLeft = 300f;
            // The slider vector is assigned here and used on the next lines as the explosion's
            // offset from position.
            slider = new Vector2(Helper.FixX(35), Helper.FixX(20));
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 0.85f, Color.White * 0.75f, new Vector2(40, 40), 0);
            // The explosion speed is the object's speed multiplied by 1000.
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidC, position + slider, speed * 1000, 0.85f, EffectManager.EffectProfile.Robots, 0, true);
            efOffset.Add(new Vector2(48, 29) * Game1.Scaler1600);

            AudioManager.Play("sfx_explosion_generic_geometry_1");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The layers are drawn back to front: background, slider and then the main body on
            // top.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, posFon + position, sourceFon, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, posSlider1 + position, sourceSlider1, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);

            }

            // The flash uses the intact main sprite even after damage, and it is given a second
            // argument of 4 where the larger generator uses 0.9.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 4f);

            base.Draw(spriteBatch);
        }
        
    }
}
