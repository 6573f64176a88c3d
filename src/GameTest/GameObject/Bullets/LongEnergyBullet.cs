/*
 * Fires a red energy bullet that travels in a straight line and draws a glow sprite over a main
 * sprite, both turned to match its direction of travel. The constructor builds everything from the
 * shared texture sheet and spawns a soft light. Update moves the bullet and its hit box and steps
 * two faders. Draw blends three sprites using those faders: one fader scales the bullet in at
 * birth, the other pulses the glow. Die spawns a plasma hit effect, while DieLeft only marks the
 * bullet dead.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.GameObject.Bullets
{
    class LongEnergyBullet : Bullet
    {
        Texture2D texture; Color color = new Color();
        Microsoft.Xna.Framework.Rectangle sourceMain = new Microsoft.Xna.Framework.Rectangle();
        Microsoft.Xna.Framework.Rectangle sourceGlow = new Microsoft.Xna.Framework.Rectangle();
        float rotation; Vector2 origin;
        Vector2 glowPos, originMain, originGlow;
        Fader glowFader = new Fader(), birthFader = new Fader();

        public LongEnergyBullet(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner,
            float damage, int weaponLvl) : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            // Sizes are authored for a 1600-pixel-wide window, so an 800-wide window halves the
            // scale.
            scale *= 1 * Game1.windowWidth / 1600f;

            birthFader.Start(0.01f);

            texture = Game1.objectsTexture;
            // Adding 180 degrees means a bullet moving in -X (atan2 = π) ends at 2π, the same as
            // no rotation.
            rotation = (float)Math.Atan2(speed.Y, speed.X) + (float)Helper.DegreeToRadians(180);

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BulletLongMain);
            sourceGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BulletLongGlow);

            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            originMain = new Vector2(sourceMain.Width / 2f, sourceMain.Height / 2f);
            originGlow = new Vector2(sourceGlow.Width / 2f, sourceGlow.Height / 2f);
            // Offset from the main sprite's centre to the glow's centre, turned by the bullet's
            // angle so the glow stays on the sprite's axis.
            glowPos = originGlow * Game1.Scaler1600 - originMain * Game1.Scaler1600;
            glowPos = Helper.RotateVector(Vector2.Zero, glowPos, -Helper.RadiansToDegree(rotation));

            origin = new Vector2(sourceMain.Width / 2, sourceMain.Height / 2);

            Width = (int)(sourceMain.Width * scale);
            Height = (int)(sourceMain.Height * scale);

            // The hit box is not rotated: it sits 20 and 5 scaled units up-left of the position,
            // with a quarter of the sprite's width and a third of its height.
            boundRect = new Rectangle((int)(position.X - 20 * scale), (int)(position.Y - 5 * scale), Width / 4, Height / 3);

            glowFader.Start(0.005f, true, 0, 0, 0.35f, 1);

            color = Color.Red;

            IsAlive = true;

            damageType = Game1.DamageType.Energy;

            Game1.effectManager.CreateLight(1, ParticleSystem.ParticleSys.EffectManager.Effects.SoftLight, position, 15, color, 0.025f, 0.15f);
            // GetLastCreated must still return the light made on the line above, so nothing may be
            // created between these two calls.
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Only Speed moves the bullet; acceleration is not applied here.
            Position += Speed * dts;
            
            boundRect.X = (int)(position.X - 20 * scale);
            boundRect.Y = (int)(position.Y - 5 * scale);

            // Faders are stepped with dts multiplied by 1000.
            glowFader.Update(dts * 1000);
            birthFader.Update(dts * 1000);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position + glowPos, sourceGlow, Color.White * glowFader.Alpha, rotation, originGlow, scale * birthFader.Alpha, SpriteEffects.None, 0);
            // Main sprite at full scale fades in with the birth fader and out as the glow
            // brightens; the next call adds an opaque copy that grows with the birth fader.
            spriteBatch.Draw(texture, position, sourceMain, Color.White * ((1- glowFader.Alpha) * birthFader.Alpha), rotation, originMain, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, sourceMain, Color.White, rotation, originMain, scale * birthFader.Alpha, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            // The hit effect is pushed half the hit-box width along X and moves against the
            // bullet, e.g. speed (600,0) gives (-40,0).
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaHit, position + new Vector2(boundRect.Width / 2, 0),
                -speed / 15, 55, Color.White);
            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;   
        }
    }
}
