/*
 * Moves one blast pellet, keeps a hit box centred on it, and draws it as a core sprite with a glow
 * trail stretching behind it. Three faders set its look: birthFader1's alpha tints both sprites,
 * birthFader2's alpha sets the trail length, and dieFader, when given a lifetime, shrinks
 * everything and ends the pellet in Update once its alpha reaches zero. Die spawns a hit effect
 * whose size follows dieFader, while DieLeft only clears IsAlive.
 */
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using Microsoft.Xna.Framework.Audio;

namespace GameTest.GameObject.Bullets
{
    class ShotGunBulletSpecial : Bullet
    {
        Color color = new Color();
        Rectangle sourceMain = new Rectangle();
        Rectangle sourceGlow = new Rectangle();
        Texture2D texture;
        float rotation;

        Vector2 origin;
        Vector2 glowPos;
        Vector2 originMain;
        Vector2 originGlow;

        Fader birthFader1;
        Fader birthFader2;
        Fader glowFader = new Fader();
        Fader dieFader = new Fader();

        float defaultDamage;

        Vector2 glowScale;
        Vector2 defGlowScale;

        Vector2 hitposition;
        public ShotGunBulletSpecial(Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl, float timeAllive, float endRange = 1)
            : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            // A zero timeAllive skips the fade-out, so the alpha stays 1 and Update never removes
            // the pellet by itself; a non-zero value starts a 500-step FadeOut with waitPause set
            // to timeAllive.
            dieFader.Alpha = 1;
            if (timeAllive != 0)
            {
                dieFader.FadeOut(500);
                dieFader.waitPause = timeAllive;
            }
            // Adds a 1.2 factor and resolution scaling against a 1600-wide window: a scale of 0.5
            // at 800 px wide becomes 1.2 × 0.5 × 800 / 1600 = 0.3.
            scale = 1.2f * scale * Game1.windowWidth / 1600;
            texture = Game1.objectsTexture;

            // The angle is taken once from the launch speed, so later speed changes in Update do
            // not turn the sprite.
            rotation = (float)Math.Atan2(speed.Y, speed.X);
            
            sourceMain = new Rectangle(88, 1939, 66, 37);
            sourceGlow = new Rectangle(269, 2040, 117, 7);

            glowPos = BasicLevelTexture.GetLastPlacement * scale;

            originMain = new Vector2(sourceMain.Width / 2, sourceMain.Height / 2);
            // The glow is anchored at its right edge, so once rotated along the travel direction
            // it trails behind the pellet instead of sitting centred on it.
            originGlow = new Vector2(sourceGlow.Width, sourceGlow.Height / 2);

            birthFader1 = new Fader();
            birthFader2 = new Fader();
            
            birthFader1.Start(0.005f);
            birthFader2.Start(0.0015f);
            birthFader2.waitPause = 0;

            Width = (int)(sourceMain.Width * scale * 0.7f);
            Height = (int)(sourceMain.Height * scale * 0.7f);

            boundRect = new Rectangle((int)(position.X + 4 * Scale), (int)(position.Y + 3 * Scale), Width / 2, Height / 2);

            glowFader.Start(5, true, 0, 0, 0.55f, 1);
            color = Color.Red;

            glowScale.X = scale * endRange;
            glowScale.Y = scale;

            defGlowScale = glowScale;

            IsAlive = true;

            damageType = Game1.DamageType.Kinetic;
            defaultDamage = damage;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            speed += ck * dts;
            Position += Speed * dts;

            // Offsetting by a quarter of Width and Height, with a rectangle half that size, keeps
            // the hit box centred on position; for Width 40 it spans position.X - 10 to position.X
            // + 10.
            boundRect.X = (int)(position.X - 0.25f * Width);
            boundRect.Y = (int)(position.Y - 0.25f * Height);

            glowFader.Update(dts);
            // Birth and die faders advance on EnemyManager's elapsed milliseconds rather than dts,
            // so their rates and timeAllive are measured on that clock.
            birthFader1.Update(EnemyManager.elapsedMiliseconds);
            birthFader2.Update(EnemyManager.elapsedMiliseconds);
            dieFader.Update(EnemyManager.elapsedMiliseconds);

            if (dieFader.Alpha == 0)
                DieLeft();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            glowScale.X = defGlowScale.X * birthFader2.Alpha * dieFader.Alpha;
            
            spriteBatch.Draw(texture, position, sourceGlow, Color.White * birthFader1.Alpha, rotation, originGlow, glowScale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, sourceMain, Color.White * birthFader1.Alpha, rotation, originMain, scale * dieFader.Alpha, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            hitposition = position + Helper.RotateVector(rotation, Vector2.Zero, new Vector2(10, 0) * Game1.Scaler1600);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MetalHit, hitposition, speed, 60 * dieFader.Alpha, Color.White);

            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
