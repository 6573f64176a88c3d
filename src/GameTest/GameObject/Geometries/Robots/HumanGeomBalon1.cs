/*
 * Destructible balloon scenery in three sizes and two sprite variants, both taken from Type. The
 * size sets scale and hit points: full size has 75, 0.7 scale has 25 and 0.5 scale has 15, and the
 * bound shrinks by the same factor. ExplodeLeft starts a death chain for the full-size balloon.
 * Smaller balloons get a scaled light and explosion instead, and only the middle size adds fire
 * parts. Sprites are tinted with darkColor rather than white.
 */
using System;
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
    class HumanGeomBalon1 : DestructableGeom
    {
        Texture2D texture;
        float Scale;
        float additionalScaler;
        SpriteEffects spriteEffects = SpriteEffects.None;
        int Type2;

        public HumanGeomBalon1(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;

            // Type above 2 selects the second sprite variant and folds back to a size index, e.g.
            // Type 4 gives Type2 1 and size 1. Values above 5 leave Type outside 0..2, so no size
            // branch runs and Scale stays 0.
            if (Type > 2)
            {
                Type2 = 1;
                Type -= 3;
            }

            if (Type == 2)
            {
                additionalScaler = 0.5f;
                Scale = Game1.Scaler1600 * additionalScaler;
                hpLeft = 15;
            }
            if (Type == 1)
            {
                additionalScaler = 0.7f;
                Scale = Game1.Scaler1600 * additionalScaler;
                hpLeft = 25;
            }
            // Full size leaves additionalScaler at 0; it is read only in code guarded by Type !=
            // 0.
            if (Type == 0)
            {
                hpLeft = 75;
                Scale = Game1.Scaler1600;
            }

            // The enum values are computed: variant 0 reads entries 504 and 505, and variant 1
            // reads 506 and 507, as intact and damaged pairs.
            sourceMain = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(504 + 2 * Type2));
            sourceDamaged = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(505 + 2 * Type2));
            // This uses Scale, which already includes additionalScaler for the small sizes.
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;
            MainRect = sourceMain;
            MainRect.X = 0;
            MainRect.Y = 0;
            // Width and height shrink by the size factor before FixRect1600, e.g. a 100-wide
            // sprite at size 1 gives 70.
            if (Type != 0)
            {
                MainRect.Width = (int)(MainRect.Width * additionalScaler);
                MainRect.Height = (int)(MainRect.Height * additionalScaler);
            }

            BoundRectLeft = Helper.FixRect1600(MainRect);
            
            midleRect = false;
            rightRect = false;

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

            // Size 0 gets an effect chain, a 750 ms timer and two offsets; smaller sizes use a
            // light and a random explosion with a 150 ms timer.
            if (Type == 0)
            {
                chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanBalon1Death, position, speed * 1000 +
                    Level.additionalSpeedVect * 1000);

                timerLeft = 750;
                sizeEf = 1.15f;

                efOffset.Add(new Vector2(13, 28) * Game1.Scaler1600);
                efOffset.Add(new Vector2(56, 16) * Game1.Scaler1600);
            }
            else
            {
                // slider scales with both the screen scaler and the size factor: (36,36) at size 2
                // and scaler 1 becomes (18,18).
                slider = new Vector2(36, 36) * Game1.Scaler1600 * additionalScaler;

                Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight,
                                     position + slider, new Vector2(20, 20) * additionalScaler,
                                 new Color(100, 100, 255, 200), 0.17f, 0.3f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);

                timerLeft = 150;
                sizeEf = 0.9f;

                // Only size 1 gets fire parts and an effect offset; size 2 gets just the light and
                // the explosion.
                if (Type != 2)
                {
                    RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Level.additionalSpeedVect * 1000,
                        1.1f, (int)Helper.Rand(0, 3), false, 0, false);
                    efOffset.Add(new Vector2(34, 32) * Game1.Scaler1600 * additionalScaler);
                }
                // The explosion size is 0.85 times the size factor: 0.595 for size 1 and 0.425 for
                // size 2.
                RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000, 0.85f * additionalScaler, true, true, false, false);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // darkColor tints both sprites, while the flash below is set up from the intact
            // source.
            if (!damagedLeft)
                spriteBatch.Draw(texture, position, sourceMain, darkColor, 0.0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            else
            {
                spriteBatch.Draw(texture, posDamaged + position, sourceDamaged, darkColor, 0.0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            }

            listOfDrawFlash[0].Init(texture, position, sourceMain, 0.0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.75f);

            base.Draw(spriteBatch);
        }
    }
}
