/*
 * A destructible tube drawn at one of three sizes chosen by typeNumber1, which swaps to a debris
 * sprite when damaged. The size factor scales the sprite, its bound rect, and the explosion's
 * offset, size and light. Destruction adds fire parts only when Type is below 2.
 */
using System;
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
    class HumanGeomTube : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        SpriteEffects spriteEffects = SpriteEffects.None;
        Vector2 posFon;
        float additionalScaler;
        public HumanGeomTube(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            // typeNumber1 values 0, 1 and 2 give size factors 1, 0.85 and 0.7; any other value
            // leaves the factor at 0, collapsing both the sprite scale and the bounds.
            switch (typeNumber1)
            {
                case 0:
                    additionalScaler = 1f;
                    break;
                case 1:
                    additionalScaler = 0.85f;
                    break;
                case 2:
                    additionalScaler = 0.7f;
                    break;
            }
            MainRect = sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.tube);
            // The bound width is also trimmed to 90 percent: for type 1, a sprite 100 pixels wide
            // gets (int)(100 * 0.9 * 0.85) = 76.
            MainRect.Width = (int)(MainRect.Width * 0.9f * additionalScaler);
            MainRect.Height = (int)(MainRect.Height * additionalScaler);
            Scale *= additionalScaler;
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.tubeDebris);
            // Computed after Scale was reduced, so the debris offset shrinks with the tube.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            BoundRectLeft = Helper.FixRect1600(MainRect);
            // The sprite region's texture position is dropped here, leaving only the scaled size.
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            midleRect = false;
            rightRect = false;
            hpLeft = 10;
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
            slider = new Vector2(22, 27) * Game1.Scaler1600 * additionalScaler;

            // The explosion size is half the base size, further scaled by the size factor.
            RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000, 0.5f * additionalScaler, true, true, false, false);
            AudioManager.Play("sfx_explosion_generic_regular_1");
            // Fire parts are added only when Type is below 2, with a random count truncated from
            // the 0 to 3 range.
            if(Type < 2)RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(0.0f, 3), false, 180, false);
            // The damage timer is 150, shorter than the 250 and 350 used by the box and the tanks.
            timerLeft = 150f;
            dontMakeEffects = true;

            // A single bluish light sized by the factor, configured right after creation through
            // GetLastCreated.
            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(20f, 20f) * additionalScaler, new Color(100, 100, 255, 200), 0.17f, 0.3f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0f);
            }


            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.5f);
            base.Draw(spriteBatch);
        }
    }
}
