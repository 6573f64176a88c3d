/*
 * A destructible balloon in three sizes and two sprite sets, chosen by Type. The constructor maps
 * Type to a scale, hit points, atlas frames and a hit box. ExplodeLeft plays a particle chain for
 * the largest size, and a light with random explosions sized by additionalScaler for the two
 * smaller ones. Draw swaps to the debris frame once damagedLeft is set.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomBalon2 : DestructableGeom
    {
        private Texture2D texture;

        private float Scale;
        private float additionalScaler;
        private SpriteEffects spriteEffects = SpriteEffects.None;

        private int Type2;
        public HumanGeomBalon2(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) :
            base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;

            // Types 3 to 5 reuse sizes 0 to 2 with the second sprite set. For example, Type 4
            // becomes Type2 1 and Type 1, giving scale 0.7 and 25 hit points. Only values 0 to 5
            // reach a branch below that sets Scale.
            if (Type > 2) { Type2 = 1; Type -= 3; }

            if (Type == 2)
            {
                additionalScaler = 0.5f;
                Scale = Game1.Scaler1600 * additionalScaler;
                hpLeft = 15;
            }
            if(Type == 1)
            {
                additionalScaler = 0.7f;
                Scale = Game1.Scaler1600 * additionalScaler;
                hpLeft = 25;
            }
            if (Type == 0)
            {
                // Type 0 leaves additionalScaler at its default of 0; the Type 0 paths below never
                // read it.
                hpLeft = 75;
                Scale = Game1.Scaler1600;
            }

            // Enum arithmetic: adding 2 per Type2 steps to the matching frame of the second set,
            // so each set's frames must stay two entries apart in the enum.
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.balon2green + 2*Type2);
            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.balon2greenDebris + 2 * Type2);
            posDamaged = BasicLevelTexture.GetLastPlacement*Scale;
            MainRect = sourceMain;

            // The hit box uses only the frame size, with the origin zeroed. The small types shrink
            // it, e.g. a 100-pixel-wide frame at Type 1 becomes 70 before FixRect1600.
            MainRect.X = 0;
            MainRect.Y = 0;
            if(Type!=0)
            {
                MainRect.Width = (int)(MainRect.Width*additionalScaler);
                MainRect.Height = (int)(MainRect.Height * additionalScaler);
            }
            BoundRectLeft = Helper.FixRect1600(MainRect);


            midleRect = false; rightRect = false;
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
            if(Type == 0)
            {
                chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanBalon2Death, position, speed*1000f + Level.additionalSpeedVect*1000f);
                timerLeft = 550f;
                sizeEf = 1.15f;
                efOffset.Add(new Vector2(18f, 32f) * Game1.Scaler1600);
                efOffset.Add(new Vector2(63f, 14f) * Game1.Scaler1600);
            }
            else
            {
                // The light and explosions sit at (50, 50) in 1600-scale pixels, shrunk with the
                // balloon, e.g. (25, 25) for Type 2 before Scaler1600.
                slider = new Vector2(50,50) * Game1.Scaler1600*additionalScaler;
                Game1.effectManager.CreateLight(1f, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight, position + slider, new Vector2(20,20)*additionalScaler, new Color(100, 100, 255, 200), 0.17f, 0.3f);
                // GetLastCreated returns the light just made, so these calls must follow
                // CreateLight directly.
                Game1.effectManager.GetLastCreated().SetLayerDepth(254);
                Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000f);
                timerLeft = 150f;
                sizeEf = 0.9f;
                // Since Type 0 took the other branch, only Type 1 gets the fire parts and the
                // extra effect offset.
                if (Type != 2)
                {
                    ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Level.additionalSpeedVect * 1000f, 1.1f, (int)Helper.Rand(0f, 3f), false, 0f, false);
                    efOffset.Add(new Vector2(50f, 14f) * Game1.Scaler1600*additionalScaler);
                }
                ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider, Level.additionalSpeedVect * 1000f, 0.85f*additionalScaler, true, true, false, false);
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {

            if (!damagedLeft)
            {
                // darkColor comes from the base class and tints both frames.
                spriteBatch.Draw(texture, position, sourceMain, darkColor, 0, Vector2.Zero, Scale, spriteEffects, 0);

            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, darkColor, 0, Vector2.Zero, Scale, spriteEffects, 0);
            }
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 0.75f);
            base.Draw(spriteBatch);
        }
    }
}
