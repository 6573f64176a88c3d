/*
 * A destructible yellow tube decoration whose size variant comes from typeNumber1: 0 is full size,
 * 1 is 85% and 2 is 70%. The two larger variants emit a rotating smoke plume. Update keeps that
 * plume pinned to the tube. ExplodeLeft releases the plume and spawns explosions, fire parts and a
 * short light. Draw switches between the intact sprite and the debris sprite once the left part is
 * damaged. The base class handles damage, timers and flashes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGeomRepairTube1 : GeometryDecorations.Robots.Big.DestructableGeom
    {
        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;

        float Scale;

        Vector2 posFon;
        float additionalScaler;
        Vector2 efPos;

        /// <summary>
        /// Any typeNumber1 outside 0..2 matches no case, which leaves additionalScaler at 0.
        /// </summary>
        public HumanGeomRepairTube1(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            texture = GameTest.Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;

            switch (typeNumber1)
            {
                case 0:
                    additionalScaler = 1;
                    break;
                case 1:
                    additionalScaler = 0.85f;
                    break;
                case 2:
                    additionalScaler = 0.7f;
                    break;
            }

            // Variants 0 and 1 get smoke. The offset is scaled like the sprite, so for variant 1
            // it is (15,35) times Scaler1600 times 0.85.
            if (typeNumber1 < 2)
            {
                efPos.X = 15;
                efPos.Y = 35;
                efPos *= Game1.Scaler1600 * additionalScaler;
                Game1.effectManager.CreateRotationEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DamageSmokeRotator, 0, 0, Helper.Rand(5, 12), efPos + position, Vector2.Zero, 27 * additionalScaler, new Color(125, 125, 125) * 0.75f);
                // GetLastCreated returns the effect made by the call just above, so no other
                // effect may be created between these two lines.
                Smoke = Game1.effectManager.GetLastCreated();
                Smoke.SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.MaxSpeed, new Vector2(10, -100));
                Smoke.SetVariable(ParticleSystem.ParticleSys.BaseEf.Variables.MinSpeed, new Vector2(0, -80));
                Smoke.particleMultiplayer = 1.5f;
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            }

            MainRect = sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.YellowTube1);
            // The hit area is narrowed to 90% of the sprite width. For example, a 100-pixel-wide
            // source at variant 1 gives (int)(100 × 0.9 × 0.85) = 76.
            MainRect.Width = (int)(MainRect.Width * 0.9f * additionalScaler);
            MainRect.Height = (int)(MainRect.Height * additionalScaler);

            Scale *= additionalScaler;

            sourceDamaged = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.YellowTube1Debris);
            // The debris placement is read right after the debris lookup and scaled by the variant
            // size.
            posDamaged = BasicLevelTexture.GetLastPlacement * additionalScaler;

            // The bound rectangle keeps the scaled size but is zeroed to the tube's own origin.
            BoundRectLeft = Helper.FixRect1600(MainRect);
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
            // The smoke is moved to the tube every frame. Once ExplodeLeft has nulled it, this
            // step is skipped.
            if (Smoke != null)
                Smoke.SetParticlesPosition(position + efPos);

            base.Update(miliseconds);
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            if (Smoke != null)
            {
                // The smoke is pushed along with the level and tube motion (both scaled by 1000)
                // and left to fade out over 2000 ms rather than vanishing. Then it is dropped so
                // Update stops moving it.
                Smoke.GiveImpulse(GameTest.Core.Level.additionalSpeedVect * 1000 + speed * 1000);
                Smoke.Die(2000);
                Smoke = null;
            }

            // The explosion origin lies inside the tube, scaled to the variant size like the smoke
            // offset.
            slider = new Vector2(18, 40) * Game1.Scaler1600 * additionalScaler;

            GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2Robots(position + slider,
                GameTest.Core.Level.additionalSpeedVect * 1000, 0.75f * additionalScaler, true, true, false, false);
            // Fire parts are added only for the larger variants, with a random count argument from
            // 0 to 3.
            if (Type < 2)
                GameTest.ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider,
               GameTest.Core.Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(0,3), false, 0, false);


            timerLeft = 150;

            // Set after the explosions above, so the base class adds no further effects of its
            // own.
            dontMakeEffects = true;

            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.HardLight,
                                        position + slider, new Vector2(20, 20) * additionalScaler, new Color(100, 100, 255, 200), 0.17f, 0.3f);
            // The light is created at layer 254 and drifts with the level's scrolling.
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            Game1.effectManager.GetLastCreated().GiveImpulse(GameTest.Core.Level.additionalSpeedVect * 1000);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, Scale,
                    spriteEffects, 0.0f);
            }
            else
            {
                spriteBatch.Draw(texture, position + posDamaged, sourceDamaged, Color.White, 0, Vector2.Zero, Scale,
                    spriteEffects, 0.0f);
            }

            // The flash overlay always uses the intact sprite's source, even after the tube has
            // been damaged.
            listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, .5f);
            base.Draw(spriteBatch);
        }

        ParticleSystem.ParticleSys.BaseEf Smoke;
    }
}
