/*
 * Destructible antenna scenery with a 15-point left hit area and a hand-set bound rectangle.
 * ExplodeLeft starts no effect chain; instead it spawns two random robot explosions, a blue-tinted
 * hard light at layer depth 254 and one effect offset, all placed at position plus a fixed slider.
 * Draw switches to the damaged sprite once damagedLeft is set and sets up the hit flash from the
 * intact source.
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
    class HumanGeomAntena : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;

        public HumanGeomAntena(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.antena);
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.antenaDebris);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            // MainRect is a hand-set sub-area of the sprite (at 8,15, size 58x38); FixRect1600
            // scales it, and unlike the atlas-based bounds its X and Y are kept.
            MainRect = new Rectangle(8,15,58,38);
            BoundRectLeft = Helper.FixRect1600(MainRect);
            
            fliped = true;
            midleRect = false;
            rightRect = false;

            hpLeft = 15;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // fliped stays true after the explosion.
            fliped = true;
            // slider is the explosion centre relative to position: (32,26) in 1600 units, e.g.
            // (16,13) at a scaler of 0.5.
            slider = new Vector2(32, 26) * Game1.Scaler1600;

            // The impulse here is only the level's extra speed times 1000; the object's own speed
            // is not added.
            RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000, 0.75f, true, true, false, false);
            AudioManager.Play("sfx_explosion_generic_regular_1");
            // The fire-part count is Helper.Rand(0, 3) cast to int.
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Level.additionalSpeedVect * 1000,
                1.1f, (int)Helper.Rand(0, 3), false, 180, false);

            timerLeft = 150;

            // GetLastCreated refers to this light, so the two calls below must follow CreateLight
            // directly.
            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight,
                                 position + slider, new Vector2(25, 25),
                             new Color(180, 180, 255, 200), 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);

            efOffset.Add(new Vector2(45, 20) * Game1.Scaler1600);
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
            DrawFlash(1, 0.5f);

            base.Draw(spriteBatch);
        }
    }
}
