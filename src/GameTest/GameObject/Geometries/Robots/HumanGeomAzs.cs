/*
 * A destroyable roadside object drawn from one main sprite while intact and from two debris
 * sprites after its left part is damaged. The constructor reads the sprites and their placement
 * offsets, sizes a single left hit box from the main sprite and gives it 50 hit points. When it is
 * damaged, AdditionalDamageLeft throws two HumanAzsDebris pieces off to either side, and
 * ExplodeLeft adds sound, an effect chain and that chain's offset.
 */
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem;
using GameTest.Core;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomAzs : DestructableGeom
    {
        SpriteEffects spriteEffects = SpriteEffects.None;
        Texture2D texture;
        float Scale;

        Rectangle damage2;
        Vector2 damage2pos;

        public HumanGeomAzs(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) :
            base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.azsMain);

            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.azsDebris1);
            // The placement comes from the GetHumans call just above, so each such pair must keep
            // this order.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            damage2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.azsDebris2);
            damage2pos = BasicLevelTexture.GetLastPlacement * Scale;

            // The hit box takes the main sprite's size at 1600 scale; X and Y are cleared so the
            // box starts at the object's position rather than at the sprite's place in the
            // texture.
            MainRect = sourceMain;
            BoundRectLeft = Helper.FixRect1600(MainRect);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            fliped = true;

            midleRect = false;
            rightRect = false;
            hpLeft = 50;
            this.enemyScore = Game1.EnemyScore.s10;
            spellPower = 1 / 100f;
            RectsAdd();
        }


        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        protected override void AdditionalDamageLeft()
        {


            // Called only to set GetLastPlacement; the returned rectangle is not kept.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.azsDebris3);
            Vector2 debPos3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The first argument is added to azsDebris3 inside HumanAzsDebris, so 0 picks that
            // sprite and the second piece passes 1. This piece flies left and up and the next one
            // right and up, both carried at half this object's speed.
            Level.StaticEnemyManager.decorObjects.Add(new HumanAzsDebris(0,Level.StaticEnemyManager, position + debPos3,
                new Vector2(Helper.Rand(-50, -10), Helper.Rand(-30, -40)),
                new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f),
                1f, speed * 0.5f, 1f, 1f));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.azsDebris4);
            debPos3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.decorObjects.Add(new HumanAzsDebris(1,Level.StaticEnemyManager, position + debPos3,
                new Vector2(Helper.Rand(10, 50), Helper.Rand(-40, -30)),
                new Vector2(0, 0), 0, Helper.Rand(0.3f, -0.3f),
                1f, speed * 0.5f, 1f, 1f));

        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            fliped = false;
            timerLeft = 550;
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanAzsChain, position,
                speed * 1000f + Level.additionalSpeedVect * 1000f);
            // Offset for the chain effect: 14 by 15 scaled units from the position.
            efOffset.Add(new Vector2(14, 15) * Game1.Scaler1600);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
           
            // After damage the main sprite is replaced by the two debris parts, each at its own
            // placement.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f,
                Vector2.Zero, Scale, spriteEffects, 0);

            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f,
                Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + damage2pos, damage2, Color.White, 0f,
                Vector2.Zero, Scale, spriteEffects, 0);
            }
           
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);
             // The base drawing comes last, on top of these sprites.
             base.Draw(spriteBatch);
        }
    }
}
