/*
 * A destructible robot platform decoration: a background plate, a slider that moves up and down,
 * and a main body, replaced by a single damaged sprite once damaged. The constructor reads each
 * sprite rectangle from BasicLevelTexture and then reads GetLastPlacement straight after it, so
 * each offset belongs to the lookup just before it. Update moves the slider from its fader until
 * the geometry turns zombie. ExplodeLeft starts the death particle chain and sound. Draw stacks
 * the sprites and refreshes the flash list every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotDecPlataG : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        Rectangle sourceSlider1;
        Vector2 posSlider1;
        FaderS faderSlider;
        Rectangle sourceFon;
        Vector2 posFon;
        SpriteEffects spriteEffects = SpriteEffects.None;
        public RobotDecPlataG(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelShips;
            Scale = Game1.Scaler1600;
            // MainRect and sourceMain both take the main body rectangle.
            MainRect = sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata3Main);
            sourceDamaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata4Damaged);
            // GetLastPlacement reports the placement of the most recent GetRobots call, so moving
            // any of these line pairs apart would give a sprite the wrong offset.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;
            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata1Fon);
            posFon = BasicLevelTexture.GetLastPlacement * Scale;
            sourceSlider1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlata2Slider1);
            posSlider1 = BasicLevelTexture.GetLastPlacement * Scale;
             faderSlider = new FaderS();
            // The collision area comes from a dedicated bound entry, not from the main sprite.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigPlataBound));
            // Only the left collision rectangle is kept; middle and right are disabled before
            // RectsAdd runs.
            midleRect = false;
            rightRect = false;
            hpLeft = 55;
            enemyScore = Game1.EnemyScore.s100;
            spellPower = 0.05f;
            // The start delay grows with GeometryBuilder.floor, 2000 per floor; floor 3 gives
            // 6000.
            timerBeforeStart = GeometryBuilder.floor * 2000;
            RectsAdd();
            faderSlider.Start(0.3f,true,0);
        }
        public override void Update(float miliseconds)
        {
            if (!zombieLeft)
            {
                // FaderS is given seconds here, while the Fader instances in the robot slot and
                // button classes are given milliseconds.
                faderSlider.Update(miliseconds / 1000);
                // Alpha 0 puts the slider at 111 scaled units and alpha 1 at 31, so it travels 80
                // units up as alpha rises; at Scale 1 and alpha 0.5 Y is 71.
                posSlider1.Y = 111 * Scale - 80 * faderSlider.Alpha*Scale;
            }
            base.Update(miliseconds);
        }
        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            // Set after base.ExplodeLeft, so 620 is the value that stays.
            timerLeft = 620;
            // Both the own speed and the level's additional speed are multiplied by 1000 before
            // the chain receives them.
            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.RobotPlataDeath, position, speed * 1000 + Level.additionalSpeedVect * 1000);
     
            // Two effect offsets in 1600-reference coordinates, scaled to the current resolution.
            efOffset.Add(new Vector2(28, 39) * Game1.Scaler1600);
            efOffset.Add(new Vector2(78, 21) * Game1.Scaler1600);

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_5");
        }
        public override void Draw(SpriteBatch spriteBatch)
        {

            if (!damagedLeft)
            {
                  // Background, then slider, then main body, so the body covers the slider.
                  spriteBatch.Draw(texture, posFon+position, sourceFon, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                 spriteBatch.Draw(texture, posSlider1+position, sourceSlider1, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                
                 spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
                 // Flash entries 0 and 1 are re-initialised every frame with the current
                 // positions; the slider has no flash entry.
                 listOfDrawFlash[0].Init(texture, posFon + position, sourceFon, 0, Scale, Vector2.Zero, SpriteEffects.None);
                 listOfDrawFlash[1].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
                 
                 DrawFlash(2, 3);
            }
            else
            {
                // The damaged state draws only the damaged sprite at its own placement offset.
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }

            base.Draw(spriteBatch);
        }


    }
}
