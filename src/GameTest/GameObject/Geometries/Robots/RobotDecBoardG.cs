/*
 * Destructible robot board decoration drawn from the ship texture. It has 65 hit points, an s50
 * score and a bound taken from its own atlas entry rather than from the sprite. Its start is
 * delayed by GeometryBuilder.floor times 2000. ExplodeLeft starts a board death chain with a 650
 * ms timer, adds three effect offsets and plays a geometry explosion sound. Draw shows the intact
 * or damaged sprite and then sets up the hit flash from the intact source.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework.Audio;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotDecBoardG : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;
        Rectangle sourceFon;
        Vector2 posFon;

        public RobotDecBoardG(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelShips;
            Scale = Game1.Scaler1600;

            // MainRect and sourceMain share the intact atlas rectangle.
            MainRect = sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoard1Main);
            sourceDamaged = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoard3Damaged);
            // This is read right after the damaged lookup, so it is that sprite's offset.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            // The triangle image lookup sets posFon through the same last-placement mechanism.
            sourceFon = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoard2ImageTriangle);
            posFon = BasicLevelTexture.GetLastPlacement * Scale;

            // The bound comes from a separate atlas entry, scaled by FixRect1600, and keeps that
            // entry's X and Y.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecBigBoardBound));
            
            
            midleRect = false;
            rightRect = false;

            hpLeft = 65;
            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.05f;

            // The start delay grows with floor, e.g. floor 2 gives 4000.
            timerBeforeStart = GeometryBuilder.floor * 2000;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // The timer and the chain are set together after the base explosion; the chain impulse
            // combines the object's speed and the level's extra speed, each times 1000.
            timerLeft = 650;
            chain = Game1.effectManager.CreateChain(EffectManager.Chain.RobotBoardDeath, position, speed * 1000
                + Level.additionalSpeedVect * 1000);

            // Three effect offsets along the board, in 1600 units scaled like the sprite.
            efOffset.Add(new Vector2(22,72) * Game1.Scaler1600);
            efOffset.Add(new Vector2(126,46) * Game1.Scaler1600);
            efOffset.Add(new Vector2(180,48) * Game1.Scaler1600);

            AudioManager.Play("sfx_explosion_generic_geometry_5");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0.0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            else
            {
                spriteBatch.Draw(texture, posDamaged + position, sourceDamaged, Color.White, 0.0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            }

            listOfDrawFlash[0].Init(texture, position, sourceMain, 0.0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 4);

            base.Draw(spriteBatch);
        }
    }
}
