/*
 * Draws a destructible lighter prop with two glow sprites that pulse together under one fader.
 * Once its left part is destroyed, it swaps them for a debris sprite. On the left-part explosion
 * it adds its own blast, sound and fire effects at a fixed point of the sprite.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Ef = ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomLighter : DestructableGeom
    {
        Texture2D texture;
        float Scale;

        Vector2 light1Pos;
        Vector2 light2Pos;

        Rectangle light1;
        Rectangle light2;

        Fader light1Fader;

        SpriteEffects spriteEffects = SpriteEffects.None;

        public HumanGeomLighter(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            MainRect = sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lighter);
            MainRect.Width = MainRect.Width;
            MainRect.Height = MainRect.Height;

            light1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lighterGlow1);
            // GetLastPlacement refers to the sprite fetched just before it, so each offset read
            // must follow its own GetHumans call.
            light1Pos = BasicLevelTexture.GetLastPlacement * Scale;

            light2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lighterGlow2);
            light2Pos = BasicLevelTexture.GetLastPlacement * Scale;

            light1Fader = new Fader();
            // Every timing and alpha argument is scaled by a random 0.8 to 1.2, and a random wait
            // of up to 1500 ms staggers the start. This keeps neighbouring lighters from pulsing
            // in step.
            light1Fader.Start(0.01f * Helper.Rand(0.8f,1.2f), true, 250f * Helper.Rand(0.8f, 1.2f), 250f * Helper.Rand(0.8f, 1.2f), 0.25f * Helper.Rand(0.8f, 1.2f), 1f * Helper.Rand(0.8f, 1.2f), 0.002f * Helper.Rand(0.8f, 1.2f));
            light1Fader.waitPause = Helper.Rand(0f, 1500f);

            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lighterDebris);
            posDamaged = BasicLevelTexture.GetLastPlacement * Scale;

            // The hit box is the main sprite's size placed at (0, 0), so it is relative to the
            // prop. Only the left rectangle is enabled.
            BoundRectLeft = Helper.FixRect1600(MainRect);
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            midleRect = false;
            rightRect = false;

            hpLeft = 10f;
            enemyScore = Game1.EnemyScore.s10;

            spellPower = 0.01f;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            light1Fader.Update(miliseconds);

            base.Update(miliseconds);
        }
        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            // The explosion centre sits (24, 9) design units into the sprite, scaled to the
            // window.
            slider = new Vector2(24, 9) * Game1.Scaler1600;

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            GameTest.ParticleSys.MySystem.RandomDamage.CreateSetExplosion(GameTest.ParticleSys.MySystem.RandomDamage.SetExsplosion.RedOrangeSmallGeom, position + slider, speed, 0.65f, Ef.EffectManager.EffectProfile.Robots, 0, true);
            GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, Level.additionalSpeedVect * 1000f, 1.1f, (int)Helper.Rand(0f, 3f), false, 180, false);
            
            timerLeft = 150;

            fliped = true;

            efOffset.Add(new Vector2(23, 4) * Game1.Scaler1600);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                // Draw order sets the layering: the second glow sits behind the body and the first
                // glow over it, both at the same pulsing alpha.
                spriteBatch.Draw(texture, position + light2Pos, light2, Color.White * light1Fader.Alpha, 0f, Vector2.Zero, Scale, spriteEffects, 0.0f);

                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0.0f);

                spriteBatch.Draw(texture, position + light1Pos, light1, Color.White * light1Fader.Alpha, 0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            }
            else
            {
                // After the left part is destroyed, only the debris sprite is drawn, at its own
                // placement offset.
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0f, Vector2.Zero, Scale, spriteEffects, 0.0f);
            }

            // The flash uses the intact sprite even after damage.
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            base.DrawFlash(1, 0.5f);

            base.Draw(spriteBatch);
        }
    }
}
