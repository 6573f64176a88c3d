/*
 * Runs a stationary laser-cannon enemy built from five sprite layers that scroll together with the
 * level. A fader cycles the laser between active and idle phases. Its alpha decides whether the
 * rotated laser weapon fires, how fast the two rotors spin and how bright the rotor and red
 * colorizer layers appear. The weapon is created on the first Update, and all three death paths
 * update it one last time with firing off and then destroy it, so Update must run before any of
 * them.
 */
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
    class RobotCircleLaser : Enemy
    {
        FirstLaserRotated weapon;
        int angle;
        byte version;
        Color color = Color.White;
        Color colorColorizer = Color.Red;

        Rectangle sourceBack;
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

        Rectangle sourceRotor2;
        Vector2 posRotor2;
        Vector2 originRotor2;
        float rotationRotor2;
        Vector2 offset;

        /// <summary>
        /// Timer that turns the laser on and off; its Alpha, from 0 to 1, drives the firing, the
        /// rotor speeds and the glow layers.
        /// </summary>
        Fader laserFader;
        
        public RobotCircleLaser(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, int rotation, byte setversion,
                                int wait, int waitFaided, int waitPause)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            angle = rotation;
            version = setversion;
            isGeomChecker = true;
            texture = Level.levelShips;
            Scale = 0.8f * Scale * Game1.windowWidth / 1600;

            position.X = Game1.Left + (setposition.X * Game1.SCALE);
            position.Y = Game1.Top + (setposition.Y * Game1.SCALE);
            speed = setspeed * Game1.SCALE;

            sourceBack = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CanonLaserRotatorBack);
            posBack = position;

            sourceColorizer = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CanonLaserRotatorColorizer);
            // GetLastPlacement and GetLastOrigin describe the most recent GetRobots call, so each
            // part must be fetched just before its placement and origin are read.
            posColorizer = posBack + (BasicLevelTexture.GetLastPlacement * Scale);
            originColorizer = BasicLevelTexture.GetLastOrigin;

            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CanonLaserRotatorMain);
            posMain = posBack + (BasicLevelTexture.GetLastPlacement * Scale);
            originMain = BasicLevelTexture.GetLastOrigin;

            sourceRotor1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CanonLaserRotatorRotor1);
            posRotor1 = posBack + (BasicLevelTexture.GetLastPlacement * Scale);
            originRotor1 = BasicLevelTexture.GetLastOrigin;

            sourceRotor2 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CanonLaserRotatorRotor2);
            posRotor2 = posBack + (BasicLevelTexture.GetLastPlacement * Scale);
            originRotor2 = BasicLevelTexture.GetLastOrigin;
            // Raises both the draw position and the origin of the second rotor by 3, so it turns
            // about a point 3 units lower.
            posRotor2.Y += 3 * Game1.Scaler1600; posRotor2.X += 0 * Game1.Scaler1600; originRotor2.X += 0; originRotor2.Y += 3;

            // The collision box uses the back plate's source size, scaled, and is moved to posBack
            // every Update.
            boundRect = sourceBack;
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)(boundRect.Height * Scale);

            drawLevel = 1;
            isGeometryCollisioned = true;
            Health = 60;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.05f;
            laserFader = new Fader();
            // A negative wait means the phase is in practice never reached. It becomes 999999,
            // which is 99,999,900 fader units after the ×100 below.
            if (waitFaided < 0) waitFaided = 999999;
            if (wait < 0) wait = 999999;
            // Wait values are multiplied by 100 here, and Update feeds the fader dts × 1000.
            // Example: wait = 20 gives a 2000-unit phase.
            laserFader.Start(0.002f, true, wait * 100, waitFaided * 100);
            laserFader.waitPause = waitPause * 100;

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                weapon = new FirstLaserRotated(null, posMain, 1, Game1.Ownership.Enemy, angle, Color.Red, false, 1);
                startState = false;
            }
            laserFader.Update(dts * 1000);
            // Only the X movement adds the level scroll speed, so the cannon drifts with the
            // scenery horizontally. All five part positions get the same offset, which keeps their
            // layout intact.
            offset.X = (speed.X + Level.levelSpeed.X) * dts;
            offset.Y = speed.Y * dts;
            posBack += offset;
            posMain += offset;
            posColorizer += offset;
            posRotor1 += offset;
            posRotor2 += offset;
            boundRect.X = (int)posBack.X;
            boundRect.Y = (int)posBack.Y;
            // Each rotor has a slow idle spin and speeds up with the laser alpha. At alpha 1,
            // rotor 1 turns at 3.5 and rotor 2 at −8.3 radians per unit of dts, in opposite
            // directions.
            rotationRotor1 += 0.5f * dts + 3 * laserFader.Alpha * dts;
            rotationRotor2 -= 0.3f * dts + 8 * laserFader.Alpha * dts;
            // The weapon fires only while the fader alpha is above 0.01; otherwise it is still
            // updated, so it keeps following posMain.
            if (laserFader.Alpha > 0.01f)
                weapon.Update(dts, posMain, speed + Level.levelSpeed, playerPosition, true);
            else
                weapon.Update(dts, posMain, speed + Level.levelSpeed, playerPosition, false);

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The back plate is drawn twice, cross-fading from its normal colour to red as the
            // inherited fader's alpha rises.
            spriteBatch.Draw(texture, posBack, sourceBack, color * (1 - fader.Alpha), 0, originBack, Scale, 0, 0);
            spriteBatch.Draw(texture, posBack, sourceBack, Color.Red * fader.Alpha, 0, originBack, Scale, 0, 0);
            spriteBatch.Draw(texture, posRotor1, sourceRotor1, color * laserFader.Alpha, rotationRotor1, originRotor1, Scale, 0, 0);
            // The colorizer is laid down black first, and the red copy on top fades in with the
            // laser.
            spriteBatch.Draw(texture, posColorizer, sourceColorizer, Color.Black, 0, originColorizer, Scale, 0, 0);
            spriteBatch.Draw(texture, posColorizer, sourceColorizer, colorColorizer * laserFader.Alpha, 0, originColorizer, Scale, 0, 0);
            spriteBatch.Draw(texture, posMain, sourceMain, color, 0, originMain, Scale, 0, 0);
            spriteBatch.Draw(texture, posRotor2, sourceRotor2, color, rotationRotor2, originRotor2, Scale, 0, 0);

            // The three top layers (second rotor, main body, colorizer) are registered for the hit
            // flash.
            listOfDrawFlash[0].Init(texture, posRotor2, sourceRotor2, rotationRotor2, Scale, originRotor2, 0);
            listOfDrawFlash[1].Init(texture, posMain, sourceMain, 0, Scale, originMain, 0);
            listOfDrawFlash[2].Init(texture, posColorizer, sourceColorizer, 0, Scale, originColorizer, 0);
            DrawFlash(3, 9);
        }

        /// <summary>
        /// A kill by the player gives score and an explosion. DieByCrash adds scattered debris and
        /// gives no score, and DieLeft only shuts the weapon down.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, posMain);
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, posMain, 50, new Color(185, 214, 255), ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            weapon.Update(0, posMain, speed, Vector2.Zero, false);
            weapon.WeaponDestroy();
            IsAlive = false;
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        public override void DieByCrash()
        {
            Game1.effectManager.CreateProfiledEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, posMain, 50, new Color(185, 214, 255), ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMain, Level.additionalSpeedVect * 1000, 1.1f, (int)Helper.Rand(2, 6), true);
            weapon.Update(0, posMain, speed, Vector2.Zero, false);
            weapon.WeaponDestroy();
            IsAlive = false;
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        public override void DieLeft()
        {
            weapon.Update(0, posMain, speed, Vector2.Zero, false);
            weapon.WeaponDestroy();
            IsAlive = false;
        }
    }
}
