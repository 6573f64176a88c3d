/*
 * Runs a horizontal mine enemy built from four sprites on the shared level sheet: two rods, a core
 * body and a glow overlay. The constructor resolves each sprite and its offset, sizes everything
 * to the window and starts two faders. Update advances the faders and moves every piece by the
 * same velocity, so the offsets set at spawn hold. Draw uses one fader to slide the rods apart and
 * together and the other to pulse the glow. Die and DieByCrash spawn the same explosion, debris
 * and sound, while DieLeft only marks the mine dead.
 */
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanPoliceMineHori : Enemy
    {
        Rectangle source, sourceGlow, sourcePalka;
        Vector2 origin, posGlow, distance, posLeftPalka, posRightPalka;
        public HumanPoliceMineHori(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            texture = Level.levelShips;
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SmallMineMain2);
            
            origin = new Vector2(0, 0);
            // Scales by window width against a 1600-pixel base, so an 800-pixel window halves the
            // sprite size.
            Scale = Scale * Game1.windowWidth / 1600.0f;
            position.X = setposition.X;
            position.Y = setposition.Y;
            speed = setspeed * Game1.SCALE;
           
           
            sourceGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SmallMineGlow);
            // The glow offset comes from GetLastPlacement read straight after the glow lookup,
            // then scaled and added to the spawn position.
            posGlow = position + BasicLevelTexture.GetLastPlacement * Scale;

            sourcePalka = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.SmallMinePlainRight1);
            posRightPalka = position + BasicLevelTexture.GetLastPlacement * Scale;
            // Only X is set, so the rods slide purely horizontally, each by about 92% of one
            // scaled rod width.
            distance.X = sourcePalka.Width * Game1.Scaler1600 * 0.92f;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            // With a zero origin the body is drawn from its top-left corner, so the bounds start
            // exactly at position.
            boundRect = new Rectangle((int)(position.X), (int)(position.Y),Width,Height);
            Health = 20;
            enemyScore = Game1.EnemyScore.s0;
            spellPower = 1.0f;
            
            
            distanceFader = new Fader();
            glowFader = new Fader();
            distanceFader.Start(0.0025f);
            distanceFader.waitPause = 750;
            glowFader.Start(0.005f, true, 0, 0, 0.35f, 1.0f);
            glowFader.waitPause = 1500;
            drawLevel = 2;
        }
        Fader distanceFader, glowFader;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Faders are advanced with seconds scaled by 1000, the same unit as the waitPause
            // values set in the constructor.
            glowFader.Update(dts * 1000);
            distanceFader.Update(dts * 1000);
            // Every piece moves by the same step each frame, so the glow and rod offsets from the
            // body never drift.
            position += speed * dts;
            posGlow += speed * dts;
            posRightPalka += speed * dts;
            posLeftPalka += speed * dts;
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Right rod: at Alpha 0 it sits one full distance left of its placement, at Alpha 1
            // exactly on it. The mirrored left rod goes from 0.9 to 1.9 distances left, so with
            // distance.X of 50 the gap grows from -5 (overlap) to 95 as Alpha rises.
            spriteBatch.Draw(texture, posRightPalka - distance * (1.0f - distanceFader.Alpha), sourcePalka, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posRightPalka - distance * distanceFader.Alpha - distance * 0.9f, sourcePalka, color, 0, origin, Scale, SpriteEffects.FlipHorizontally, 0);
            // The body is drawn after the rods so it covers their inner ends, and the glow comes
            // last, tinted by its fader's alpha.
            spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posGlow, sourceGlow, color * glowFader.Alpha, 0, origin, Scale, SpriteEffects.None, 0);
        }
        public override void Die()
        {
            IsAlive = false;
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosion, Center,
                        Game1.Ownership.Enemy, 40 * Scale, 0, 1);
            // GetLastCreated must follow its Create call directly, so the layer depth lands on the
            // explosion just made.
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            Game1.effectManager.CreateDebrisNoResFix(15, 1, EffectManager.Effects.DebrisExplosion, Center, Vector2.Zero,
                             Helper.FixX(14.5f) * 1.0f * Helper.Rand(0.9f, 1.1f),
                             Color.White, 8, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        public override void DieByCrash()
        {
            IsAlive = false;
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosion, Center,
                        Game1.Ownership.Enemy, 40 * Scale, 0, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            Game1.effectManager.CreateDebrisNoResFix(15, 1, EffectManager.Effects.DebrisExplosion, Center, Vector2.Zero,
                             Helper.FixX(14.5f) * 1.0f * Helper.Rand(0.9f, 1.1f),
                             Color.White, 8, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        /// <summary>
        /// Leaving the screen only clears IsAlive: no explosion, debris or sound.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
