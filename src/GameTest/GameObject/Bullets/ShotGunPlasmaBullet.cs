/*
 * Defines a short-lived plasma shot that flies along its speed, fades out on a timer and loses
 * damage as it fades. The constructor sets up the sprite regions, the hit box size and four
 * faders. Update moves the shot, advances the faders with the enemy manager's millisecond clock
 * and scales damage by the fade. Draw layers a glow trail, two light sprites and the core, each
 * scaled or tinted by those faders. Die spawns a hit effect, while DieLeft only marks the shot
 * dead.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Bullets
{
    class ShotGunPlasmaBullet: Bullet
    {
        Color color = new Color();
        Texture2D texture;
        Rectangle sourceMain = new Rectangle();
        Rectangle sourceGlow = new Rectangle();
        float rotation;
        Vector2 origin;
        Vector2 glowPos;
        Vector2 originMain;
        Vector2 originGlow;
        Fader glowFader = new Fader();
        Fader dieFader = new Fader();
        Vector2 lightOrigin;
        Rectangle light;
        Vector2 lightPos;
        Fader birthFader1;
        Fader birthFader2;
        float defaultDamage;
        Vector2 glowScale;
        Vector2 defGlowScale;

        /// <summary>
        /// With a timeAllive of 0 the die fader never starts, so the shot keeps full damage and
        /// never ends through its own fade.
        /// </summary>
        public ShotGunPlasmaBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl, float timeAllive, float endRange = 1f)
            : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {

            dieFader.Alpha = 1f;
            if (timeAllive != 0)
            {
                // Holds full strength for the timeAllive pause, then fades over 500.
                dieFader.FadeOut(500);
                dieFader.waitPause = timeAllive;
            }
            // Scales the shot by 1.2 and by the window width relative to 1600. At 1600 wide a
            // scale of 1 becomes 1.2.
            scale = 1.2f * scale * Game1.windowWidth / 1600f;
            texture = Game1.objectsTexture;
            // The shot faces its initial direction of travel, and every sprite in Draw uses this
            // angle.
            rotation = (float)Math.Atan2(speed.Y, speed.X);
            sourceMain = new Rectangle(270, 1962, 65, 54);
            sourceGlow = new Rectangle(274, 2022, 132, 14);
            glowPos = BasicLevelTexture.GetLastPlacement * scale;
            originMain = new Vector2(32, 29);
            originGlow = new Vector2(130, 6);
            light = new Rectangle(413, 1998, 48, 47);
            lightOrigin = new Vector2(15, 23);
            birthFader1 = new Fader();
            birthFader2 = new Fader();
            birthFader1.Start(0.005f);
            birthFader2.Start(0.0015f);
            birthFader2.waitPause = 0f;
            // The hit size is 70% of the scaled core sprite. With scale 1.2, Width =
            // (int)(65*1.2*0.7) = 54 and Height = (int)(54*1.2*0.7) = 45.
            Width = (int)(sourceMain.Width * scale * .7f);
            Height = (int)(sourceMain.Height * scale * .7f);
            boundRect = new Rectangle((int)(position.X + 4 * Scale), (int)(position.Y + 3 * Scale), Width / 2, Height / 2);
            glowFader.Start(0.05f, true);
            color = Color.Red;
            // endRange stretches only the glow's X axis, which runs along the flight direction
            // after rotation. defGlowScale keeps the full size, so Draw can shrink it again each
            // frame.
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
            // The box is Width/2 by Height/2, and these offsets center it on the position. With
            // Width 54 it spans from 13 units left of the shot to 14 units right of it.
            boundRect.X = (int)(position.X - .25f * Width);
            boundRect.Y = (int)(position.Y - .25f * Height);
            glowFader.Update(EnemyManager.elapsedMiliseconds);
            birthFader1.Update(EnemyManager.elapsedMiliseconds);
            birthFader2.Update(EnemyManager.elapsedMiliseconds);
            dieFader.Update(EnemyManager.elapsedMiliseconds);
            // The shot is removed quietly once the fade reaches zero.
            if (dieFader.Alpha == 0f)
                DieLeft();

            // Damage follows the fade, so at half alpha the shot deals half its original damage.
            BulletDamage = defaultDamage * dieFader.Alpha;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The trail grows in as birthFader2 rises and shrinks as the shot dies.
            glowScale.X = defGlowScale.X * birthFader2.Alpha * dieFader.Alpha;
            spriteBatch.Draw(texture, position, sourceGlow, Color.White * birthFader1.Alpha, rotation,
                originGlow, glowScale, SpriteEffects.None, 0);
            // The halo pulses between half and full size: scale*die*(0.5 + 0.5*glow).
            spriteBatch.Draw(texture, position, light, Color.White * birthFader1.Alpha, rotation, lightOrigin,
                scale * dieFader.Alpha * .5f + scale * dieFader.Alpha * .5f * glowFader.Alpha, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, light, Color.White * (birthFader1.Alpha * glowFader.Alpha), rotation,
                lightOrigin, scale * dieFader.Alpha, SpriteEffects.None, 0);
            // The core's opacity runs opposite to the glow, from 1 when the glow alpha is 0 down
            // to 0.5 when it is 1.
            spriteBatch.Draw(texture, position, sourceMain, Color.White * (birthFader1.Alpha * (.5f + (1 - glowFader.Alpha) * .5f)), rotation,
                originMain, scale * dieFader.Alpha, SpriteEffects.None, 0);
        }

        Vector2 hitposition;
        public override void Die()
        {
            // Passes the bullet's rotation and a 10-unit scaled offset to Helper.RotateVector and
            // adds the result to the position to get the effect's origin.
            hitposition = position + Helper.RotateVector(rotation, Vector2.Zero, new Vector2(10, 0) * Game1.Scaler1600);
            // The effect's size argument is 60 at full strength and drops with the die fade.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MetalHit, hitposition, speed, 60 * dieFader.Alpha, Color.White);
            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }

    }
}
