/*
 * Moves a small mine at a fixed speed and draws it with a pulsing glow and two rods, one above and
 * one below, that slide toward and away from each other. The constructor works out the rod and
 * glow positions from texture sizes and placements. Update shifts every stored position by the
 * same per-frame movement, and Draw applies the two faders to the glow's alpha and to the rod
 * spacing. Die and DieByCrash spawn the same explosion, while DieLeft removes the mine silently.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

using GameTest.Utlities;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.AudioPlayer;


namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanPoliceMineVert : Enemy
    {
        private Rectangle source;
        private Vector2 origin;
        private Rectangle sourceGlow;
        private Vector2 posGlow;

        private Rectangle sourcePalka;
        private Vector2 posTopPalka, posBottomPalka;

        private Interface.Fader distanceFader, glowFader;
        private Vector2 distance;

        public HumanPoliceMineVert(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            texture = Core.Level.levelShips;
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SmallMineMain2);
            origin = new Vector2(0, 0);
            Scale *= Game1.windowWidth / 1600f;

            position.X = setposition.X;
            position.Y = setposition.Y;
            speed = setspeed * Game1.SCALE;

            sourceGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SmallMineGlow);
            posGlow = position + BasicLevelTexture.GetLastPlacement * Scale;

            sourcePalka = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SmallMinePlainRight1);
            // The rods are drawn turned a quarter turn, so a rod's width runs vertically. The
            // bottom rod sits 0.4 of the mine's height plus one rod width below the top one, and
            // distance is three quarters of a rod width.
            posTopPalka = new Vector2(source.Width / 2 + sourcePalka.Height / 2, -26f) * Game1.Scaler1600 + position;
            posBottomPalka = posTopPalka;
            posBottomPalka.Y += source.Height * Game1.Scaler1600 * 0.4f + sourcePalka.Width * Game1.Scaler1600;
            distance.Y = sourcePalka.Width * Game1.Scaler1600 * 0.75f;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            Health = 10f;

            enemyScore = Game1.EnemyScore.s0;
            spellPower = 1f;
            drawLevel = 2;


            distanceFader = new Interface.Fader();
            glowFader = new Interface.Fader();

            // The faders run in milliseconds, because Update passes dts * 1000, and their
            // waitPause values are in the same units.
            distanceFader.Start(0.0025f);
            distanceFader.waitPause = 750f;

            glowFader.Start(0.005f, true, 0f, 0f, 0.35f, 1f);
            glowFader.waitPause = 1500f;

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Every drawn part moves by the same speed * dts, so the layout set in the constructor
            // is kept.
            glowFader.Update(dts * 1000f);
            distanceFader.Update(dts * 1000f);

            position += speed * dts;
            posGlow += speed * dts;
            posTopPalka += speed * dts;
            posBottomPalka += speed * dts;
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The rods move toward each other by distance * (1 - alpha): at alpha 1 they sit at
            // rest, and at alpha 0 each has moved the full three quarters of a rod width inward.
            spriteBatch.Draw(texture, posTopPalka + distance * (1f - distanceFader.Alpha), sourcePalka, color, 1.57f, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posBottomPalka - distance * (1f - distanceFader.Alpha), sourcePalka, color, 1.57f, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posGlow, sourceGlow, color * glowFader.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            IsAlive = false;

            // The explosion and debris burst at the mine's center on depths 2 and 3, with the
            // debris size varied randomly between 0.9 and 1.1.
            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, Center, Game1.Ownership.Enemy, 40f * Scale, 0, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            Game1.effectManager.CreateDebrisNoResFix(15f, 1f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, Center, Vector2.Zero, Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            AudioManager.Play("sfx_explosion_generic_regular_1");
        }
        public override void DieByCrash()
        {
            IsAlive = false;

            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.NewExplosion, Center, Game1.Ownership.Enemy, 40f * Scale, 0, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            Game1.effectManager.CreateDebrisNoResFix(15f, 1f, ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion, Center, Vector2.Zero, Helper.FixX(14.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            AudioManager.Play("sfx_explosion_generic_regular_1");
        }
        /// <summary>
        /// Leaving the screen ends the mine with no explosion or sound.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
