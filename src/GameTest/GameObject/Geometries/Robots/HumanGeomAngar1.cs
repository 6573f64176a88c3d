/*
 * Destructible human hangar scenery with a single left hit area of 45 points, drawn from the level
 * geometry texture. The damaged sprite is drawn at an offset that BasicLevelTexture reports right
 * after its lookup. AdditionalDamageLeft adds two debris pieces to the enemy manager's decor list.
 * ExplodeLeft starts an effect chain with a timer, plays a sound and adds two effect offsets. Draw
 * picks the intact or damaged sprite by damagedLeft and then sets up the hit flash from the intact
 * source.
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
    class HumanGeomAngar1 : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;

        public HumanGeomAngar1(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angar1);
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angar1Debris);
            // GetLastPlacement reports the most recent GetHumans lookup, so it must come right
            // after the damaged-sprite lookup; it is scaled by Scale to match the drawn size.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;
            MainRect = sourceMain;


            // The bound is the sprite rectangle scaled by FixRect1600 with its atlas X and Y reset
            // to zero.
            BoundRectLeft = Helper.FixRect1600(MainRect);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            fliped = true;
            midleRect = false;
            rightRect = false;

            hpLeft = 45;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        protected override void AdditionalDamageLeft()
        {
            // This lookup sets the placement read on the next line, which offsets the first debris
            // piece from position.
            Rectangle rect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angaar1Debris2);
            Vector2 pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Piece 0 gets a random vector with x between -50 and -10; piece 1 below mirrors it
            // with x between 10 and 50. Both get half the object's speed and a random value
            // between -0.3 and 0.3.
            Level.StaticEnemyManager.decorObjects.Add(
            new HumanAngarDebris(0, Level.StaticEnemyManager, position + pos,
                   new Vector2(Helper.Rand(-50, -10), Helper.Rand(-30, -40)),
                   new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));

            rect = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angaar1Debris3);
            pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.decorObjects.Add(
            new HumanAngarDebris(1, Level.StaticEnemyManager, position + pos,
                   new Vector2(Helper.Rand(10, 50), Helper.Rand(-40, -30)),
                   new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // fliped was set true in the constructor and is cleared once the piece explodes.
            fliped = false;

            timerLeft = 550;
            // The chain impulse is the object's speed plus the level's extra speed, both
            // multiplied by 1000.
            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanAngar1Chain, position, speed * 1000
                + Level.additionalSpeedVect * 1000);

           AudioManager.Play("sfx_explosion_generic_regular_1");

            // Effect offsets are given in 1600-wide units and scaled like the sprite.
            efOffset.Add(new Vector2(33, 33) * Game1.Scaler1600);
            efOffset.Add(new Vector2(106, 23) * Game1.Scaler1600);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Once damagedLeft is set, the damaged sprite is drawn at posDamaged so that it lines
            // up with the intact one.
            if (!damagedLeft)
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0.0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            else
            {
                spriteBatch.Draw(texture, posDamaged + position, sourceDamaged, Color.White, 0.0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            }

            // The flash is always set up from the intact source at position, even after damage.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0.0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);

            base.Draw(spriteBatch);
        }
    }
}
