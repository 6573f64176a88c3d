/*
 * Builds a destructible human figure that breaks at its left hit zone. The constructor reads the
 * intact and damaged atlas frames and sizes the hit box. The base class tracks hpLeft and calls
 * ExplodeLeft and AdditionalDamageLeft, and those overrides start a particle chain, play a sound
 * and throw three debris pieces. Draw switches from the intact frame to the damaged one once
 * damagedLeft is set.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomAngar2 : DestructableGeom
    {
        private Texture2D texture;

        private float Scale;

        private SpriteEffects spriteEffects = SpriteEffects.None;
        public HumanGeomAngar2(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) :
            base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;

            Scale = Game1.Scaler1600;

            // Each GetHumans call also sets what GetLastPlacement returns, so the order of these
            // lookups decides which offset is read next.
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angar2);
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angar2Debris);
            // GetLastPlacement refers to the frame fetched just before, here the damaged one, so
            // this line must stay right after the sourceDamaged lookup; only the vertical part of
            // the offset is kept.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;
            posDamaged.X = 0;
            MainRect = sourceMain;

            // The hit box takes the sprite's size through FixRect1600, with X and Y reset to zero
            // in place of the atlas coordinates.
            BoundRectLeft = Helper.FixRect1600(MainRect);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            fliped = true;
            midleRect = false; rightRect = false;
            // 55 hit points on the left zone, the only zone enabled here.
            hpLeft = 55;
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
            // The GetHumans result is discarded; the call only makes GetLastPlacement return this
            // piece's offset within the figure.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angaar2Debris2);
            Vector2 debrisPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Each piece starts at the figure's position plus its offset and moves with half the
            // figure's speed. This one gets a velocity range leaning left, the next straight up,
            // the last to the right.
            Level.StaticEnemyManager.decorObjects.Add(new HumanAngarDebris(2, Level.StaticEnemyManager, position + debrisPos, new Vector2(Helper.Rand(-50f, -10f), Helper.Rand(-30f, -40f)), new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f, speed*0.5f, 1f, 1f));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angaar2Debris3);
            debrisPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.decorObjects.Add(new HumanAngarDebris(3, Level.StaticEnemyManager, position + debrisPos, new Vector2(Helper.Rand(-10f, 10f), Helper.Rand(-50f, -40f)), new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f, speed*0.5f, 1f, 1f));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.Angaar2Debris4);
            debrisPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.decorObjects.Add(new HumanAngarDebris(4, Level.StaticEnemyManager, position + debrisPos, new Vector2(Helper.Rand(10f, 50f), Helper.Rand(-40f, -30f)), new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f), 1f, speed*0.5f, 1f, 1f));
        }

        protected override void ExplodeLeft()
        {
            // The assignments below come after base.ExplodeLeft, so fliped and timerLeft end with
            // these values whatever the base set.
            base.ExplodeLeft();
            fliped = false;
            timerLeft = 450f;
            // Chain velocity is the figure's speed plus Level.additionalSpeedVect, both multiplied
            // by 1000.
            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanAngar2Chain, position, speed*1000f + Level.additionalSpeedVect*1000f);
            AudioManager.Play("sfx_explosion_generic_regular_1");
            // Two extra effect points on the figure, in 1600-scale pixels multiplied by
            // Game1.Scaler1600 like the other offsets.
            efOffset.Add(new Vector2(27f, 45f) * Game1.Scaler1600);
            efOffset.Add(new Vector2(156f, 39f) * Game1.Scaler1600);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {

            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);

            }
            else
            {
                // The damaged frame is drawn at posDamaged, which only shifts it vertically.
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
            }
            // The flash is always set up from the intact frame, even after damage, and DrawFlash
            // gets one entry with 0.5.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);
            base.Draw(spriteBatch);
        }
    }
}
