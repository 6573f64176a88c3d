/*
 * A robot cannon that never charges itself: it absorbs passive rotated laser bullets that hit its
 * bounds, and each absorbed bullet adds one unit of energy. While energy remains, its rotated
 * laser weapon fires. Energy drains each frame, and a Fader turns the start and stop of firing
 * into a colorizer glow and faster rotor spin. Version 1 is kept charged for its first stretch on
 * screen, and version 2 absorbs beams without gaining energy, spinning or drawing its second
 * rotor. The weapon is created on the first Update, and all three death paths use it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotMirrorLaser:Enemy
    {
        /// <summary>
        /// Rotation handed to the laser weapon when it is created.
        /// </summary>
        int angle=0;
        byte version = 0;
        Color color = Color.White;
        Color colorColorizer = Color.Red;

        Rectangle sourceBack ;
        Vector2 posBack;
        Vector2 originBack;
        Rectangle sourceColorizer;
        Vector2 posColorizer;
        Vector2 originColorizer;
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;
        Rectangle sourceRotor1;
        Vector2 posRotor1;
        Vector2 originRotor1;
        float rotationRotor1;
        Rectangle sourceRotor2 ;
        Vector2 posRotor2;
        Vector2 originRotor2;
        float rotationRotor2;

        Vector2 offset;
        /// <summary>
        /// Set from setversion in the constructor: 1 sets unlimited, 2 sets none, and any other
        /// value leaves both false.
        /// </summary>
        bool unlimited = false;
        bool none = false;

        /// <summary>
        /// Drives the colorizer glow alpha and the extra rotor speed; it is updated in
        /// milliseconds.
        /// </summary>
        Fader laserFader;
        /// <summary>
        /// Charge in the range [0, 5]; any positive value makes the weapon fire this frame.
        /// </summary>
        float energy=0;
        /// <summary>
        /// oldShoot holds the previous frame's firing state so that only start and stop edges touch
        /// the fader.
        /// </summary>
        bool shoot=false,oldShoot=false;
        /// <summary>
        /// Milliseconds of forced charging already spent by the unlimited version.
        /// </summary>
        float alliveseconds=0;

        public RobotMirrorLaser(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, int rotation,byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn,delay)
        {
            isGeomChecker = true;
            angle = rotation;
            version = setversion;
            texture = Core.Level.levelShips;
            // An extra 0.8 factor on top of the 1600-reference window scaling.
            Scale = 0.8f * Scale * Game1.windowWidth / 1600f;
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;

            sourceBack = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CanonLaserSmallRotatorBack);
            posBack = position;

            sourceColorizer = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CanonLaserSmallRotatorColorizer);
            // GetLastPlacement and GetLastOrigin describe the most recent GetRobots call, so each
            // part's position and origin must be read right after its own GetRobots, scaled, and
            // offset from the back plate.
            posColorizer = posBack + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originColorizer = Utlities.BasicLevelTexture.GetLastOrigin;

            sourceMain = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CanonLaserSmallRotatorMain);
            posMain = posBack + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originMain = Utlities.BasicLevelTexture.GetLastOrigin;

            sourceRotor1 = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CanonLaserSmallRotatorRotor1);
            posRotor1 = posBack + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originRotor1 = Utlities.BasicLevelTexture.GetLastOrigin;

            sourceRotor2 = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CanonLaserSmallRotatorRotor2);
            posRotor2 = posBack + Utlities.BasicLevelTexture.GetLastPlacement * Scale;
            originRotor2 = Utlities.BasicLevelTexture.GetLastOrigin;
            posRotor2.Y+=1*Game1.Scaler1600;
            originRotor2.X+=1;originRotor2.Y+=2;

            // The bounding rectangle copies the back sprite's source rectangle and scales its
            // size; its X/Y are replaced with posBack on every Update.
            boundRect = sourceBack;
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);
            drawLevel = 1;

            isGeometryCollisioned = true;
            Health = 45;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;

            laserFader = new Fader();

            if (setversion == 1) unlimited = true;
            else if (setversion == 2) none = true;
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // The weapon is built once at the main body's position; until this runs, weapon is
                // null.
                weapon = new GameObject.Weapons.EnemyWeapons.FirstLaserRotated(null, posMain, 1, Game1.Ownership.Enemy, angle, Color.Red, true, 0.25f);
                startState = false;
            }

            // The offset that is kept adds the level's scroll speed to X only, while Y uses the
            // cannon's own speed.
            offset = speed * dts; offset.X = (speed.X +Core.Level.levelSpeed.X) *  dts; offset.Y = (speed.Y) *  dts;

            // The Fader works in milliseconds, hence the conversion from seconds.
            laserFader.Update(dts * 1000);

            posBack += offset;
            posMain += offset;
            posColorizer += offset;
            posRotor1 += offset;
            posRotor2 += offset;
            boundRect.X = (int)posBack.X;
            boundRect.Y = (int)posBack.Y;
            if (!none)
            {
                // The rotors idle slowly and speed up with the glow alpha; at full alpha, rotor1
                // turns 7.5 rad/s and rotor2 -10.3 rad/s.
                rotationRotor1 += 0.5f * dts +7* laserFader.Alpha * dts;
                rotationRotor2 -= 0.3f * dts + 10 * laserFader.Alpha * dts;
            }
            shoot = false;
            // Passive rotated lasers whose AdditionalParametr is not 1 and that overlap the cannon
            // are destroyed here (absorbed); each one adds a unit of energy unless this is the
            // none version.
            for (int i = 0; i < Game1.effectManager.ActiveBulletsList.Count; i++)
            {
                if (Game1.effectManager.ActiveBulletsList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated ||
                    Game1.effectManager.ActiveBulletsList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated)
                    if (Game1.effectManager.ActiveBulletsList[i].AdditionalParametr != 1)
                        if (Game1.effectManager.ActiveBulletsList[i].BoundRect.Intersects(BoundRect))
                        {
                            Game1.effectManager.ActiveBulletsList[i].Die();
                            if (!none)
                                energy++;
                        }
            }
            // The unlimited version holds energy at 2 every on-screen frame until 2500 ms have
            // been accumulated.
            if (unlimited && IsOnScreen && alliveseconds < 2500)
            {
                energy = 2; alliveseconds += EnemyManager.elapsedMiliseconds;
            }

            // Energy is capped at 5 and drains at 16.5 per second, so a full charge fires for
            // about 0.3 s and a single hit for about 0.06 s. A frame whose drain goes below zero
            // still fires, and the next frame clamps the value to 0.
            if (energy > 5) energy = 5;
            if (energy > 0) { energy -= 16.5f *dts; shoot = true; }
            else energy = 0;

            // Rising edge: the glow starts almost instantly. Falling edge: it fades out over 500
            // ms.
            if (!oldShoot && shoot)
            {
                laserFader.Start(0.001f);
                oldShoot = true;
            }
            else if (!shoot && oldShoot)
            {
                laserFader.FadeOut(500f);
                oldShoot = false;
            }
            // The weapon is updated every frame with the firing flag and the combined
            // own-plus-scroll velocity.
            weapon.Update(dts, posMain, speed + Core.Level.levelSpeed, playerPosition, shoot);    
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, posBack, sourceBack, color, 0, originBack, Scale, SpriteEffects.None, 0);
            
            spriteBatch.Draw(texture, posRotor1, sourceRotor1, color, rotationRotor1, originRotor1, Scale, SpriteEffects.None, 0);
            // The colorizer is drawn black first, then tinted red by the fader alpha on top, so it
            // glows only while the laser is active.
            spriteBatch.Draw(texture, posColorizer, sourceColorizer, Color.Black, 0, originColorizer, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posColorizer, sourceColorizer, colorColorizer*laserFader.Alpha, 0, originColorizer, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, SpriteEffects.None, 0);

            if(!none)
            spriteBatch.Draw(texture, posRotor2, sourceRotor2, color, rotationRotor2, originRotor2, Scale, SpriteEffects.None, 0);


            listOfDrawFlash[0].Init(texture, posMain, sourceMain, 0, Scale, originMain, SpriteEffects.None);
            DrawFlash(1, 7f);
        }
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion,posMain,50,new Color(185, 214, 255), ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            // The weapon gets one last update with firing off before it is destroyed.
            weapon.Update(0, posMain, speed, Vector2.Zero, false);
            weapon.WeaponDestroy();
            IsAlive = false;
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
        }
        public override void DieByCrash()
        {
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, posMain, 50, new Color(185, 214, 255),ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            // Crash deaths also scatter random burning parts, moving with the level's additional
            // speed.
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain, Core.Level.additionalSpeedVect*1000, 1.1f, (int)Utlities.Helper.Rand(2, 6), true, 0f, false);
            weapon.Update(0, posMain, speed, Vector2.Zero, false);
            weapon.WeaponDestroy();
            IsAlive = false;
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
        }
        /// <summary>
        /// Leaving the screen only tears down the weapon, with no score or effects.
        /// </summary>
        public override void DieLeft()
        {
            weapon.Update(0, posMain, speed, Vector2.Zero, false);
            weapon.WeaponDestroy();
            IsAlive = false;
        }
    }
}
