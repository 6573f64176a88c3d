/*
 * A round energy projectile that moves in a straight line and is drawn as four sprite layers: a
 * pulsing glow, a core, and two light shapes spinning in opposite directions. The constructor
 * finds each layer's source rectangle and offset in the shared objects texture. It also spawns a
 * red soft light that is pushed along the bullet's speed. Update moves the bullet, keeps the hit
 * box in step, and advances the faders. Draw uses those faders so the bullet fades and grows in
 * after it spawns. Die leaves a plasma hit effect, and DieLeft only marks the bullet dead.
 */
namespace GameTest.GameObject.Bullets
{
    using GameTest.GameObject.Interface;
    using GameTest.GameObjectManager;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using ParticleSystem.ParticleSys;
    using ParticleSystem;
    using GameTest.AudioPlayer;
    using Effects = ParticleSystem.ParticleSys.EffectManager.Effects;

    internal class CircleEnergyBullet : Bullet
    {
        #region Members
        private Texture2D texture;
        private float rotation;
        private Vector2 origin;
        //rects
        private Rectangle sourceMain = new Rectangle();
        private Rectangle sourceLight = new Rectangle();

        //placements
        private Vector2 lightPos;

        //colors
        private Color color = new Color();

        //fader
        private Fader glowFader = new Fader();

        /// <summary>
        /// Angles are in degrees. They are turned to radians only in Draw, and they start 90
        /// degrees apart.
        /// </summary>
        private float rotationLight1;
        private float rotationLight2;
        private float rotationLightVel;

        // vectors

        private Vector2 originMain;
        private Vector2 originGlow;
        private Vector2 originLight;

        //sources

        private Rectangle sourceGlow;

        //glowPos
        private Vector2 glowPos;

        /// <summary>
        /// birthFader1 fades in the glow and the core. birthFader2 grows the two lights and scales
        /// their spin.
        /// </summary>
        private Fader birthFader1;
        private Fader birthFader2;

        #endregion

        public CircleEnergyBullet(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            // Scales to window width against a 1600 pixel base, with a 1.2 boost. For example, a
            // scale of 1 at a width of 800 gives 1.2 * 1 * 800 / 1600 = 0.6.
            scale = 1.2f * scale * Game1.windowWidth / 1600.0f;
            texture = Game1.objectsTexture;
            rotation = 0;

            //Inicializace textur
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BulletCircleMain);
            // The light must be the most recent robot lookup, because the placement and origin
            // read next come from the last lookup. Putting another GetRobots call in between would
            // give the lights the wrong offset and pivot.
            sourceLight = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BulletCircleLight);

            //polohy texturu
            lightPos = BasicLevelTexture.GetLastPlacement*scale;

            originLight = BasicLevelTexture.GetLastOrigin;

            //nulujem hodnoty od originu
            originMain = Vector2.Zero;
            originGlow = Vector2.Zero;

            //nastavuju rotaci svìtla
            rotationLight1 = 45;
            rotationLight2 = -45;
            //a rychlost jeho rotace
            rotationLightVel = 3;

            birthFader1 = new Fader();
            birthFader2 = new Fader();

            // birthFader2 waits 100 before it starts, so the spinning lights show up after the
            // core has begun to fade in.
            birthFader1.Start(0.005f);
            birthFader2.Start(0.005f);
            birthFader2.waitPause = 100;

            #region Prepocet 1600

            // Size comes from the light rectangle. The hit box is half that size and is set inward
            // by (4, 3) scaled, the same offset Update applies each frame.
            Width = (int)(sourceLight.Width * scale);
            Height = (int)(sourceLight.Height * scale);
            boundRect = new Rectangle((int)(position.X + 4 * Scale), (int)(position.Y + 3 * Scale), Width / 2, Height / 2);

            #endregion

            glowFader.Start(5, true, 0, 0, 0.55f, 1);

            color = Color.Red;
            // GetLastCreated must come straight after CreateLight so the depth and the impulse
            // reach this light and not some other effect.
            Game1.effectManager.CreateLight(1, Effects.SoftLight, position, 15, color, 0.02f, 0.1f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed * 1000);

            IsAlive = true;
            damageType = Game1.DamageType.Energy;

            // Looked up last so that the glowPos line below reads this glow's placement.
            sourceGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BulletCircleGlow);

            glowPos = BasicLevelTexture.GetLastPlacement*scale;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * dts;
            boundRect.X = (int) (position.X + 4 * scale);
            boundRect.Y = (int) (position.Y + 3 * scale);

            // The glow fader advances by dts, while the birth faders below advance by
            // EnemyManager's elapsed milliseconds.
            glowFader.Update(dts);

            birthFader1.Update(EnemyManager.elapsedMiliseconds);
            birthFader2.Update(EnemyManager.elapsedMiliseconds);

            // Spin is added per update, not per second. It is 3 degrees times birthFader2.Alpha,
            // so the lights stay still until that fader rises.
            rotationLight1 += rotationLightVel * birthFader2.Alpha;
            rotationLight2 += -rotationLightVel * birthFader2.Alpha;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Draw order sets the layering: glow, then core, then both lights on top. The lights
            // pivot on originLight at the same offset.
            spriteBatch.Draw(texture, position + glowPos, sourceGlow, Color.White * (glowFader.Alpha * birthFader1.Alpha), 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position, sourceMain, Color.White * (birthFader1.Alpha), 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position + lightPos, sourceLight, Color.White, (float)Utlities.Helper.DegreeToRadians(rotationLight1), originLight, scale * birthFader2.Alpha, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, position + lightPos, sourceLight, Color.White, (float)Utlities.Helper.DegreeToRadians(rotationLight2), originLight, scale * birthFader2.Alpha, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            // The hit effect appears half a box width to the right of position and drifts
            // backwards at one fifteenth of the bullet's speed.
            Game1.effectManager.CreateEffect(Effects.PlasmaHit, position + new Vector2(boundRect.Width / 2, 0), -speed / 15, 55, Color.White);
            IsAlive = false;
        }

        /// <summary>
        /// Leaving the screen spawns no effect.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
