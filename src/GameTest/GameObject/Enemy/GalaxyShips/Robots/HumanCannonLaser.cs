/*
 * A stationary laser tower enemy built from layered sprites on Level.levelShips, animated by four
 * Fader objects that Update advances every frame. powerFader charges the tower. Once its Alpha is
 * exactly 1 while the tower is on screen and collisionable, the laser fires, and distFader slides
 * the back layers left and fades the shadow out. ZombieMod arms a short timer. When it expires,
 * Update spawns a debris object and swaps the body for a wreck, which is all Draw shows from then
 * on.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.GameObjectManager;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class HumanCannonLaser : RobotCannons.RobotBaseCannon
    {
        /// <summary>
        /// Maximum leftward slide of the back layers. Draw subtracts distance times
        /// distFader.Alpha, so at Alpha 0.5 they shift 15.5 units times Game1.Scaler1600.
        /// </summary>
        Vector2 distance = new Vector2(31, 0) * Game1.Scaler1600;
        Fader distFader = new Fader();
       
        Fader shootGlower = new Fader();
        Fader powerFader = new Fader();
        Fader flickFader = new Fader();
       

        /// <summary>
        /// Update advances every fader in this list once per frame; a fader left out of it would
        /// never change its Alpha.
        /// </summary>
        List<Fader> faders = new List<Fader>();

        /// <summary>
        /// Float copy of the collision box corner, moved by the same offset as position so
        /// fractional movement accumulates; boundRect is rebuilt from it each frame, while moving
        /// the int rectangle directly would drop the fractions.
        /// </summary>
        Vector2 posRect;

        Rectangle source;
        Rectangle sourceGlow;
        Vector2 positionGlow;

        Rectangle sourceGlowBack;
        Vector2 sourceGlowBackPos;

        Rectangle back;
        Vector2 backPos;

        Rectangle shadow;
        Vector2 shadowPos;

        float vis;

        bool TurnIntoZombie;
        float zombietimer;

        bool DrawZombie;


        Vector2 weaponPos;

        bool shooting;


        public bool dontdrawDEB;

        /// <summary>
        /// Offset from position at which ZombieMod centres its explosion particles.
        /// </summary>
        Vector2 slider;
        public HumanCannonLaser(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, float shootDelay) : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            // Scales the inherited Scale by window width relative to a 1600-wide layout, e.g. 1.0
            // becomes 0.8 at a width of 1280.
            Scale = Scale *Game1.windowWidth / 1600;

            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.laseTowerMain);

            drawLevel = 3;

            // Each GetLastPlacement read follows its own GetHumans call, since it is used as the
            // placement of the piece fetched just before; the placements are stored already
            // multiplied by Scale.
            sourceGlow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.laserTowerGlow);
            positionGlow = BasicLevelTexture.GetLastPlacement * Scale;

            back = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.laserTowerBack);
            backPos = BasicLevelTexture.GetLastPlacement * Scale;

            shadow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.laserTowerShadow);
            shadowPos = BasicLevelTexture.GetLastPlacement * Scale;
            

            sourceGlowBack = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.laserTowerBackGlow);
            sourceGlowBackPos = BasicLevelTexture.GetLastPlacement * Scale;


            faders.Add(shootGlower);
            faders.Add(powerFader);
            faders.Add(flickFader);
            faders.Add(distFader);


            shootGlower.Start(0.01f, true, 0, 0, 0.85f, 1);
            flickFader.Start(0.001f, true, 0, 0, 0f, 1);
            powerFader.Start(0.001f, false, 3000, 0, 0f, 1, 0.005f);

            // The constructor's shootDelay is used only here, as powerFader's waitPause.
            powerFader.waitPause = shootDelay;

            weaponPos = Scale * new Vector2(10, 17);

            // Collision box in unscaled sprite units, 30,2 into the sprite and 86 by 59 plus 14
            // extra height; with Scale 0.8 at position (100, 50) it becomes X 124, Y 51, width 68,
            // height 58.
            boundRect = new Rectangle(30, 2, 86, 59);
            posRect.X = (boundRect.X = (int)(position.X + boundRect.X * Scale));
            posRect.Y = (boundRect.Y = (int)(position.Y + boundRect.Y * Scale));
            boundRect.Width = (int)(boundRect.Width * Scale);
            boundRect.Height = (int)((boundRect.Height + 14) * Scale);


            isTurnZombie = true;
            isGeometryCollisioned = false;


            Health = 100;
            enemyScore = Game1.EnemyScore.s50;


            spellPower = 0.05f;


            slider = new Vector2(Utlities.Helper.FixX(65), Utlities.Helper.FixX(15));
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            for (int a = 0; a < faders.Count; a++)
            {
                faders[a].Update(EnemyManager.elapsedMiliseconds);
            }

            // Ties flicker speed to charge: at powerFader.Alpha 0 the flicker fader stands still,
            // at 0.5 it runs at 0.005 and at full charge at 0.01.
            flickFader.dieFadeSpeed = flickFader.fadeSpeed = 0.01f * powerFader.Alpha;

            base.Update(dts, playerPosition, playerSpeed);
            // The weapon is made once, while startState is still set after base.Update, at
            // position plus weaponPos; clearing startState makes later frames reuse it.
            if (startState)
            {
                weapon = new FirstLaserRotated(bulletManager,
                    position + weaponPos,
                  1,
                    Game1.Ownership.Enemy, 180, Color.Red, false, 0.5f);

                startState = false;
            }

            offset = speed * dts;

            // When geom is set the tower also scrolls with the level by Level.additionalOffset.
            if (geom) offset.X += Level.additionalOffset;

            position += offset;
            posRect += offset;


            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;
         

            // Runs once after ZombieMod: when zombietimer passes 0.15 the flag is cleared, so no
            // second debris piece spawns; zombietimer is not reset.
            if (TurnIntoZombie)
            {
              
                zombietimer += dts;
                if (zombietimer > 0.15f)
                {
                    // The returned rectangle is discarded; the call is made so that
                    // GetLastPlacement on the next line gives the debris piece's placement.
                    BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.laserTowerDebris2);
                    Vector2 PlaceDebr2 = BasicLevelTexture.GetLastPlacement* Game1.Scaler1600;
                  Level.StaticEnemyManager.decorObjects.Add(new
                  HumanAllDebris(0, Level.StaticEnemyManager, this.position + PlaceDebr2,
                  new
                  Vector2(Utlities.Helper.Rand(-10,-20), Utlities.Helper.Rand(-10,-20))
                    , new Vector2(0, 0), 0,
                  Utlities.Helper.Rand(0.3f, -0.3f), 1f, speed, BasicLevelTexture.Humans.laserTowerDebris2, 35));


               // Swaps the body sprite for the wreck and moves position by the wreck's scaled
               // placement, so Draw puts it at that offset.
               source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.laserTowerDebris1);
               position += BasicLevelTexture.GetLastPlacement * Scale;
               
                TurnIntoZombie = false;
                DrawZombie = true;


               efOffset.Add(new Vector2(38, 21) * Game1.Scaler1600);
               CreateEf(false);

                }
              


            }

                // Firing needs the tower on screen and collisionable; ZombieMod clears
                // isCollisioned, which shuts this branch off.
                if (IsOnScreen && isCollisioned)
                {
                    // Exact comparison: any charge below 1 passes false to the weapon.
                    if (powerFader.Alpha == 1)
                    {
                        // shooting is never reset, so distFader starts only on the first fully
                        // charged frame and the back layers slide out once.
                        if (!shooting)
                        {
                            shooting = true;

                            distFader.Start(((powerFader.waitTimer / 1000) / 1000 / 10));
                            distFader.waitPause = 250;
                        }
                        weapon.Update(dts, position + weaponPos, speed, playerPosition, true);
                    }
                    else
                        weapon.Update(dts, position + weaponPos, speed, playerPosition, false);
                }
        
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

            // The intact tower is drawn back layer first, then back glow, front glow and shadow,
            // with the body last.
            if (!DrawZombie)
            {


                spriteBatch.Draw(texture, backPos + position - distance* distFader.Alpha, back, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);


                // While charging, the back glow flickers with flickFader; at full power it pulses
                // with shootGlower instead.
                if (powerFader.Alpha != 1)
                spriteBatch.Draw(texture, sourceGlowBackPos + position - distance * distFader.Alpha, sourceGlowBack, color*flickFader.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
                else
                spriteBatch.Draw(texture, sourceGlowBackPos + position - distance * distFader.Alpha, sourceGlowBack, color * shootGlower.Alpha, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            
                // Front glow alpha is powerFader.Alpha times shootGlower.Alpha, so it is invisible
                // at zero charge.
                spriteBatch.Draw(texture, positionGlow + position, sourceGlow, color* (powerFader.Alpha * shootGlower.Alpha), 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

                // The shadow fades as the back layers slide and is fully transparent at
                // distFader.Alpha 1.
                spriteBatch.Draw(texture, shadowPos + position, shadow, color * (1 - distFader.Alpha), 0, Vector2.Zero, Scale, SpriteEffects.None, 0);

                spriteBatch.Draw(texture, position, source, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
            
            }
            else
            { 
                 // After the zombie switch only the wreck is drawn, and dontdrawDEB can hide it
                 // entirely.
                 if(!dontdrawDEB)
                      spriteBatch.Draw(texture, position, source, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
             }


            // Runs in both states, giving the shared flash slot the current source rectangle, body
            // or wreck, before DrawFlash.
            Enemy.listOfDrawFlash[0].Init(texture, position, source, 0f, Scale, new Vector2(), SpriteEffects.None);
            this.DrawFlash(1, 7f);
        }

        public override void DieLeft()
        {
            IsAlive = false;

            // The weapon is destroyed before the base DieLeft runs.
            weapon.WeaponDestroy();

            base.DieLeft();
        }

        public override void ZombieMod()
        {
              //------------------для того что б не разрывались лазеры при взрыве корабля;
                isCollisioned = false;
            // Starts the debris timer that Update checks; until it passes 0.15 the intact tower
            // keeps drawing.
            TurnIntoZombie = true;


            // One last weapon update with the firing flag false and a fixed step of 16, before the
            // weapon is destroyed.
            weapon.Update(16, position + weaponPos, Vector2.Zero, false);
             weapon.WeaponDestroy();

            Game1.PostEffect.shake.CreateShake(0.1f, 3, 0.1f, 1.5f, 5f);

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.OrangeRed,
                            position + slider,
                            speed,
                            0.85f,
                            ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);

            // Particles and the score point appear at once, while the debris piece only appears
            // later in Update.
            ParticleSys.MySystem.RandomDamage.RandomExplosion2RobotsNoShakeFireParts(position + slider, actualSpeed, 1.1f, (int)Helper.Rand(1,5),false,0f,false);
            

            Game1.scoreManager.CreatePoint(enemyScore, Center);
        }
    }
}
