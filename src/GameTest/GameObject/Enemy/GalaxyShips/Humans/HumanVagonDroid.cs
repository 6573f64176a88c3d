/*
 * Runs one droid enemy on a faster version of the same timed sequence. It flies on its spawn
 * heading, fires one electro bullet as its glow fades, opens its plates, slows, and spins while
 * firing alternating plasma bursts, then explodes when the spin fader reaches full. Four Faders,
 * advanced in milliseconds, share a timeline through wait pauses chained from a 1000 ms start, and
 * Update turns their Alpha values into speed, rotation, fire rate and part offsets. Geometry
 * collision stays off for its first two seconds. The engine effect made on the first Update is
 * drawn by the effect manager and released by each death method.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanVagonDroid : Enemy
    {


        /// <summary>
        /// Source rectangles inside Level.levelShips, with scaled placements and origins, for the
        /// hull, the two plates and the two glow frames.
        /// </summary>
        private Vector2 origin;
        private Rectangle sourceMain;
        private Rectangle top;
        private Vector2 posTop;
        private Vector2 originTop;
        private Rectangle btm;
        private Vector2 posBtm;
        private Vector2 originBtm;
        private Rectangle glow1;
        private Vector2 posGlow1;
        private Vector2 originGlow1;
        private Rectangle glow2;
        private Vector2 posGlow2;
        private Vector2 originGlow2;
        private Vector2 offset;
        private byte version;
        private float rotation;
        /// <summary>
        /// Seconds since spawn, used only to turn geometry collision on after 2 seconds.
        /// </summary>
        private float timeColl = 0.0f;
        /// <summary>
        /// Added to defSpeed each second while secondsAcceleration stays above zero; used as given,
        /// without SCALE.
        /// </summary>
        private Vector2 acceleration;
        private float secondsAcceleration;
        private Vector2 distanceTop;
        private Vector2 distanceBtm;
        /// <summary>
        /// Rotation pivot: position plus the scaled origin, computed before this frame's move.
        /// </summary>
        private Vector2 center;
        /// <summary>
        /// Set after the single electro bullet fires; it also cuts engine power.
        /// </summary>
        private bool Shoot = false;
        private Vector2 shootPos;

        /// <summary>
        /// Milliseconds powerFader waits before its fade; the later faders chain from this.
        /// </summary>
        private float startTime = 1000f;
        private SpriteEffects spriteEffects = SpriteEffects.None;
        /// <summary>
        /// glowFader crossfades the glow frames, powerFader dims them and triggers the electro
        /// shot, VectFader opens the plates and halves speed, RotationFader drives spin and bursts.
        /// </summary>
        private Fader glowFader = new Fader();
        private Fader powerFader = new Fader();
        private Fader VectFader = new Fader();

        private Fader RotationFader = new Fader();
        /// <summary>
        /// Bullet velocity before rotation; its Y is rewritten each shot from defYBul scaled by
        /// RotationFader.Alpha.
        /// </summary>
        private Vector2 defBulletSpeed       =  new Vector2(-200f,0f)* Game1.Scaler1600;
        private float defYBul = -200f * Game1.Scaler1600;
        private Vector2 defBulletAcceleration = new Vector2(0f, -260f) * Game1.Scaler1600;
        private Vector2 bulletSpeed;
        /// <summary>
        /// Speed before the VectFader slowdown; the spawn acceleration builds up here.
        /// </summary>
        private Vector2 defSpeed;
        private Vector2 Gun1Pos;
        private Vector2 Gun2Pos;
        Vector2 bulletAcceleration;
        private Color col1 =new Color(100,150,255);
        private Color col2 = new Color(255, 50, 50);
        private float additionalRotator = 0;
        /// <summary>
        /// shootTimer spaces single shots, blue picks the gun, zalpTimer pauses between bursts,
        /// zalpCounter counts shots in a burst.
        /// </summary>
        private float shootTimer = 0;
        private bool blue = false;
        private float zalpTimer;
        private int zalpCounter = 0;

        /// <summary>
        /// Speed magnitude that maps to engine power 1.
        /// </summary>
        private float maxSpeed = 200f * Game1.Scaler1600;
        private Vector2 enginesPos = new Vector2(5f, 2f)* Game1.Scaler1600;

        BaseEf engines;

        public HumanVagonDroid(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed,
      Vector2 acceleration, float secondsAcceleration, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            texture = Level.levelShips;
            
            // Scales to the window width against a 1600 wide layout, e.g. a 3200 wide window
            // doubles Scale.
            Scale = Scale * Game1.windowWidth / 1600f;
          

            // Position and speed keep what the base constructor set, with no play-area or SCALE
            // mapping here.
            this.acceleration = acceleration;
            this.secondsAcceleration = secondsAcceleration;
            // Each GetLastOrigin and GetLastPlacement read follows the GetHumans lookup for its
            // part, so move them as pairs.
            sourceMain = BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.DroidMain);
            origin = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
            top = BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.DroidTop);
            posTop = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originTop = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
            btm = GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.DroidBtm);
            posBtm = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originBtm = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
            glow1 = BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.DroidGlow1);
            posGlow1 = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originGlow1 = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
            glow2 = BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.DroidGlow2);
            posGlow2 = GameTest.Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originGlow2 = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;
        
            Width = (int)( sourceMain.Width * Scale);
            Height = (int)( sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            version = setversion;
            Health = 30f;
            enemyScore = Game1.EnemyScore.s25;
            // glowFader starts at once; powerFader waits 1000 ms, VectFader 1250 and RotationFader
            // 1600.
            glowFader.Start(0.0085f, true, 0f);
            powerFader.Alpha = 1f;
            powerFader.FadeOut(250f);
            powerFader.waitPause = startTime;
             VectFader.Start(0.00075f);
             VectFader.waitPause = powerFader.waitPause + 250;
            RotationFader.Start(0.00015f);
            RotationFader.waitPause = VectFader.waitPause + 350;

            // Integer division halves the height before scaling, e.g. 45 becomes 22.
            distanceTop = new Vector2(0, -sourceMain.Height / 2) * Scale;
            distanceBtm = new Vector2(0, sourceMain.Height / 2) * Scale;

            defSpeed = speed;

            Gun1Pos = new Vector2(-20f,0f);
            Gun2Pos = new Vector2(20f, 0f);

      
            // Drawn on level 3 and ignored by geometry collision until timeColl passes 2 seconds.
            drawLevel = 3;
            isGeometryCollisioned = false;



        }


        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            

            timeColl += dts;

            // From here on this flag stays true.
            if (timeColl > 2.0f) { isGeometryCollisioned = true; }
  

            if (secondsAcceleration > 0)
            {
                secondsAcceleration -= dts;

                defSpeed += acceleration * dts;
            }




            // Faders step in milliseconds while dts is in seconds.
            glowFader.Update(EnemyManager.elapsedMiliseconds);
            powerFader.Update(EnemyManager.elapsedMiliseconds);
            VectFader.Update(EnemyManager.elapsedMiliseconds);
            RotationFader.Update(EnemyManager.elapsedMiliseconds);

            // Spin rate grows to 4 radians per second at full RotationFader.Alpha.
            additionalRotator += (4 * RotationFader.Alpha * dts);
            // Uses last frame's speed; the 3.14 term turns the sprite about half a turn from its
            // heading.
            rotation = (float) Math.Atan2(speed.Y, speed.X) + 3.14f + additionalRotator;

            center = position + origin * Scale;
            // First Update only: spawn the engine effect, left for the effect manager to draw.
            if (startState) { 
                // Вот тут все эффекты
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, center + enginesPos,50f, Color.White);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(0);
                startState = false;
            }

            if (engines != null) {
                engines.SetParticlesPosition(center + Helper.RotateVector(rotation, Vector2.Zero, enginesPos));
                engines.SetParticleRotation((float)Helper.RadiansToDegree(rotation));
                if (!Shoot)
                    engines.SetPower(
                        (Math.Abs(speed.X) + Math.Abs(speed.Y)) / maxSpeed
                      );
                else { engines.SetPower(0.00001f, 300); }
         
            
            }


            // Fires once, when powerFader falls under half, from last frame's shootPos at three
            // times the current speed.
            if (!Shoot && powerFader.Alpha < 0.5f)
            {
                
                Game1.effectManager.CreateBullet(EffectManager.Effects.ElectroBullet, shootPos , (speed * 3), Vector2.Zero, Game1.Ownership.Enemy, 15f * Game1.SCALE, 10f, 1, new Color(81,171,255), 0f);
                MakeLight(new Color(81,171,255),shootPos,1f);
                Shoot = true;
            }


            // Full spin ends the droid, but the burst block below still runs this frame.
            if (RotationFader.Alpha == 1) Die();

            if (RotationFader.Alpha > 0)
            {
                // The pause drains at half speed at Alpha 0, full speed at Alpha 1.
                zalpTimer -= dts*0.5f + 0.5f * dts * RotationFader.Alpha;

                // Bursts last 7 shots at Alpha 0 and 17 at Alpha 1 before a 0.35 s pause.
                if (zalpCounter > 6f + 10f * RotationFader.Alpha ) { zalpTimer = 0.35f; zalpCounter = 0; }

                if (zalpTimer <= 0) shootTimer += dts;
                // Shot spacing shrinks from 0.04 s to 0.02 s as Alpha rises.
                if (shootTimer > 0.04f - RotationFader.Alpha * 0.02f)
                {
                    zalpCounter++;
                    shootTimer = 0;
                    // At Alpha 1 the base velocity is (-200, -200) times Scaler1600.
                    defBulletSpeed.Y = defYBul * RotationFader.Alpha;
                    // Shots alternate: col1 from Gun1Pos, then col2 from Gun2Pos with speed and
                    // acceleration negated.
                    if (!blue)
                    {
                        bulletSpeed = Helper.RotateVector(rotation, Vector2.Zero, defBulletSpeed);
                        bulletAcceleration = Helper.RotateVector(rotation, Vector2.Zero, defBulletAcceleration) * RotationFader.Alpha;
                        Game1.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, Helper.RotateVector(rotation, center, Gun1Pos + center), bulletSpeed, bulletAcceleration, Game1.Ownership.Enemy, Scale * 45, 10f, 1, col1, 0f);
                        MakeLight(col1 * 0.75f ,Vector2.Zero , 0.25f);

                    }
                    else
                    {
                        bulletSpeed = Helper.RotateVector(rotation, Vector2.Zero, -defBulletSpeed);
                        bulletAcceleration = Helper.RotateVector(rotation, Vector2.Zero, -defBulletAcceleration) * RotationFader.Alpha;
                        Game1.effectManager.CreateBullet(EffectManager.Effects.PlasmaGunBullet, Helper.RotateVector(rotation, center, Gun2Pos + center), bulletSpeed, bulletAcceleration, Game1.Ownership.Enemy, Scale * 45, 10f, 1, col2, 0f);
                        MakeLight(col2 *0.75f ,Vector2.Zero , 0.45f);
                    }

                    blue = !blue;


                    

                }



            }






            // Speed falls to half as VectFader.Alpha reaches 1, e.g. defSpeed (0, 80) at Alpha 1
            // gives (0, 40).
            speed = defSpeed - defSpeed*VectFader.Alpha*0.5f;
            offset = speed * dts;
            position += offset;

            // The glow follows the top plate outward.
            shootPos = Helper.RotateVector(rotation, center, posGlow1 + position + distanceTop*VectFader.Alpha);


            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

        }




        public override void Draw(SpriteBatch spriteBatch)
        {

          

            // Engine particles are not drawn here.
            spriteBatch.Draw(texture, center, sourceMain, color, rotation, origin, Scale, spriteEffects, 0f);
            // The glow frames crossfade by glowFader.Alpha and fade out with powerFader, peaking
            // at 75% opacity.
            spriteBatch.Draw(texture, shootPos, glow1, color  * (powerFader.Alpha * glowFader.Alpha * 0.75f), rotation, originGlow1, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, shootPos, glow2, color *  (powerFader.Alpha * (1-glowFader.Alpha) * 0.75f), rotation, originGlow2, Scale, spriteEffects, 0f);
            // The plates sit offset from the hull by VectFader.Alpha, rotated about center.
            spriteBatch.Draw(texture, Helper.RotateVector(rotation, center, posTop + position + distanceTop*VectFader.Alpha), top, color, rotation, originTop, Scale, spriteEffects, 0f);
            spriteBatch.Draw(texture, Helper.RotateVector(rotation, center, posBtm + position + distanceBtm*VectFader.Alpha), btm, color, rotation, originBtm, Scale, spriteEffects, 0F);


            
        }
        /// <summary>
        /// Releases the engines after 150 and clears the reference so Update stops steering them,
        /// then plays the DroidD explosion and sound.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            if (engines != null)
            {
                engines.Die(150f);
                engines = null;
            }
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidD, position + new Vector2(32f, 23f) * Game1.Scaler1600, Vector2.Zero, 0.8f, EffectManager.EffectProfile.Robots, 0, true);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
        }
        public override void DieByCrash()
        {
            IsAlive = false;
            if (engines != null)
            {
                engines.Die(150f);
                engines = null;
            }
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidD, position + new Vector2(32f, 23f) * Game1.Scaler1600, Vector2.Zero, 0.8f, EffectManager.EffectProfile.Robots, 0, true);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
        }
        /// <summary>
        /// Ends the droid and its engines without explosion or sound.
        /// </summary>
        public override void DieLeft() {
            IsAlive = false;
            if (engines != null)
            {
                engines.Die(150f);
                engines = null;
            }
        }
        /// <summary>
        /// Adds a short hard light at center with the droid's speed as impulse, drawn on layer 255;
        /// speeder scales two of its timings.
        /// </summary>
        public void MakeLight(Color col, Vector2 offsetMid , float speeder = 1f)
        {
            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, center , 
                new Vector2(15, 15), col , 0.035f * speeder , 0.5f*speeder);

            // GetLastCreated must follow CreateLight directly so both calls reach the same light.
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
        }
    }
}
