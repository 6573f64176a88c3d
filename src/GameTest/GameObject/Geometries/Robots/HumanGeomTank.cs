/*
 * A destructible tank decoration that swaps to a debris sprite once damaged and starts a tank
 * explosion effect chain when destroyed. Both sprites are drawn tinted with darkColor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.AudioPlayer;
using Game1 = GameTest.Game1;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomTank : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;
        public HumanGeomTank(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.decoTank1);
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.decoTank1Debris);
            // GetLastPlacement is read right after the debris lookup and gives the offset from
            // position at which the debris sprite is drawn, scaled with the screen.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;
            MainRect = sourceMain;
            // Only the size of the sprite region is kept for the bound rect; its texture position
            // is zeroed.
            MainRect.X = 0;
            MainRect.Y = 0;
            BoundRectLeft = Helper.FixRect1600(MainRect);
            midleRect = false;
            rightRect = false;
            hpLeft = 15f;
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


            AudioManager.Play("sfx_explosion_generic_regular_1");

            // The chain velocity combines the tank's own speed and the level scroll speed, each
            // multiplied by 1000.
            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanDecTankChain, position, speed * 1000f + Level.additionalSpeedVect * 1000f);
            timerLeft = 350f;
            // The effect offset is added only when the tank is not being deleted.
            if (!delete) efOffset.Add(new Vector2(37, 29) * Game1.Scaler1600);
        }


        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, darkColor, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, darkColor, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            // The flash overlay always uses the intact sprite, even after damage.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);
            base.Draw(spriteBatch);
        }
    }
}
