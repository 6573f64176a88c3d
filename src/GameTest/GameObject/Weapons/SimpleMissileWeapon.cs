/*
 * Missile launcher that fires a SimpleMissile whenever its timer passes the rate of fire, and
 * draws a loaded missile that vanishes on firing. Halfway through the reload the missile reappears
 * and a Fader slides it 20 scaled units down into place. Update and Draw share the missile
 * position, the visibility flag vis and the fader.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Weapons
{
    class SimpleMissileWeapon : PlayerWeapon
    {
      
        private Texture2D missiletexture;
        private Vector2 missileposition;
        private Vector2 missileposoff;
        private Vector2 missileorigin;
        private float missilescale;
        private float vis = 1.0f;
        private Rectangle source;
        private Color missilecolor;

        private Fader fader;

        public SimpleMissileWeapon(BulletManager bulletManager, Vector2 position, int weaponLevel) : base(bulletManager, position, weaponLevel, null)
        {
            missiletexture = Game1.objectsTexture;
            // Scales the mount offset to the current window width against a 1600 base width.
            missilescale = Game1.windowWidth / 1600.0f;
            source = Utlities.BasicLevelTexture.GetPlayer(Utlities.BasicLevelTexture.Player.RocketLvl1);
            missileposoff = new Vector2(20,42) * missilescale;
            missileorigin = new Vector2(0, 0);
            missilecolor = Color.White;
            rateOfFire = 1f;
            // Missiles from this launcher carry zero damage. The level blocks below change only
            // the matter cost, from 5 up to 30; every listed level keeps 0.75 s.
            damage = 0f;
            ammoEatType = Game1.AmmoEatType.Matter;
            energyEat = 0f;
          
            speed = new Vector2(200, 0f);
            acceleration = new Vector2(200, 0f);
            FixResolution();

           

            if (weaponLevel == 1 || weaponLevel == 11)
            {
                matterEat = 5f;
                rateOfFire = 0.75f;
                
            }

            if (weaponLevel == 2 || weaponLevel == 12)
            {
                matterEat = 5f;
                rateOfFire = 0.75f;

            }

            if (weaponLevel == 3 || weaponLevel == 13)
            {
                matterEat = 10f;
                rateOfFire = 0.75f;

            }

            if (weaponLevel == 4 || weaponLevel == 14)
            {
                matterEat = 15f;
                rateOfFire = 0.75f;

            }

            if (weaponLevel == 5 || weaponLevel == 15)
            {
                matterEat = 20f;
                rateOfFire = 0.75f;

            }

            if (weaponLevel == 6 || weaponLevel == 16)
            {
                matterEat = 25f;
                rateOfFire = 0.75f;

            }

            if (weaponLevel == 7 || weaponLevel == 17)
            {
                matterEat = 30f;
                rateOfFire = 0.75f;

            }

            vis = 1f;
            // Starting the timer full lets the first active update fire at once.
            time = rateOfFire;

            fader = new Fader(); 
            fader.Start(0.100f);

        }

        public override void Update(float dts, Vector2 position, Vector2 playerspeed, bool isActive)
        {
            time += dts;


            missileposition = position + missileposoff;

            // vis is 0 only after a shot, so this runs once per reload. With a 0.75 s rate it
            // fires after 0.375 s and restarts the fader with 1/0.75/450 ≈ 0.00296.
            if ((time > rateOfFire * 0.5f) && vis == 0)
            {
                vis = 1f;
                fader.StopOut();
                fader.Start(1f / rateOfFire / 450f);
            }

            // The fader is advanced in milliseconds, not seconds.
            fader.Update(dts * 1000f);


            if (time > rateOfFire)
            {
                if (isActive)
                {
                    // The missile's scale argument is cs, not missilescale.
                    bulletManager.SimpleMissile(missileposition, speed, acceleration, cs, weaponOwner, damage, weaponLevel);
                    time = 0;
                    vis = 0f;
                  
  
                }
            }

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The vertical offset is -20·S + 20·S·Alpha: at alpha 0 the missile sits 20 scaled
            // units higher and at alpha 1 it is back at missileposition; vis 0 makes it invisible.
            spriteBatch.Draw(missiletexture, missileposition
                - new Vector2(0, 20) * Game1.Scaler1600 +
                new Vector2(0, 20) * Game1.Scaler1600 * fader.Alpha, source, missilecolor * vis, 0, missileorigin, cs, SpriteEffects.None, 0);
        }

        
    }
}
