/*
 * A boss wagon with a flamethrower: it draws an intact body with glow and light overlays, or two
 * tilting debris pieces once its left part is destroyed. The constructor reads each sprite
 * rectangle and its placement offset from BasicLevelTexture, then creates a FireGun bullet effect
 * and keeps it in fireGun1. Update turns that gun on while fireFader1 is above half alpha and off
 * below it, with lightFader following, and moves the gun with the body until the left part is
 * damaged. ExplodeLeft and DieLeft stop the gun, and ExplodeLeft also starts the faders that tilt
 * the debris drawn in DrawBoss.
 */
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem;
using GameTest.Core;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanBossVanFire : DestructableGeom
    {
        /// <summary>
        /// Its alpha decides whether the gun fires: Update turns the gun on above 0.5 and off at
        /// 0.5 or below.
        /// </summary>
        Fader fireFader1;
        BaseEf fireGun1;
        Vector2 fireGun1Pos;
        Texture2D texture;
        Fader fader = new Fader();
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;
        Rectangle glow;
        Rectangle light;
        Vector2 glowPos;
        Vector2 lightPos;
        /// <summary>
        /// Alpha of the glow and light overlays; Update starts it when the gun turns on and fades
        /// it out when the gun turns off.
        /// </summary>
        Fader lightFader = new Fader();
        Rectangle debris1;
        Rectangle debris2;
        Vector2 debPos1;
        Vector2 debPos2;
        float timerDie = 300;
        /// <summary>
        /// rotFader1 and rotFader2 swing each debris piece; allRotfader scales both swings and
        /// fades out from 1 over 15000, so the tilt dies down (see DrawBoss).
        /// </summary>
        Fader rotFader1 = new Fader();
        Fader rotFader2 = new Fader();
        Fader allRotfader = new Fader();

        Vector2 debOrigin1;
        Vector2 debOrigin2;
        bool die;
        /// <summary>
        /// True while the gun is on, so Update starts or fades lightFader only when the state
        /// changes, not every frame.
        /// </summary>
        bool active;
        public HumanBossVanFire(Vector2 position, Vector2 speed, int type)
            : base(position, speed, 0, 0, 0)
        {
            texture = Level.bossTexture;
            Scale = Game1.Scaler1600;


            isInterfaceTransparent = false;
            IsNonAdditionalOffset = false;
            MainRect = new Rectangle(11, 1, 107, 72);
            BoundRectLeft = Helper.FixRect1600(MainRect);
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonFireMain);
            glow = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonFireGlow);
            // GetLastPlacement is read straight after each GetHumans call, so it gives the offset
            // of the rectangle just fetched; each call must stay paired with its read.
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            light = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonFireLights);
            lightPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            debris1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonFireDebris1);
            debPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            debOrigin1 = new Vector2(18, 5);
            // DrawBoss uses debOrigin1 as the pivot, in texture pixels scaled by Scale, so the
            // origin times the scaler is added here to keep the unrotated piece at its placement.
            debPos1 += debOrigin1 * Game1.Scaler1600;
            debris2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonFireDebris2);
            debPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            debOrigin2 = new Vector2(23, 8);
            debPos2 += debOrigin2 * Game1.Scaler1600;

            fader.Start(0.01f, true, 500, 500);
            fader.waitPause = Helper.Rand(0, 500);
            fader.Alpha = Helper.Rand(0f, 1f);

            // Lifts the whole wagon by 44 scaled units; fireGun1Pos and all overlay offsets are
            // relative to this moved position.
            this.position += new Vector2(0, -44) * Game1.Scaler1600;

            fireGun1Pos = new Vector2(64, 48) * Game1.Scaler1600;
            fireFader1 = new Fader();
            int timer = 2000;
            int timerAdditional = 1000;
            int fadeOut = 1;



            fireFader1.Alpha = 1f;
            fireFader1.waitPause = 0;
            // The gun is created at its muzzle and stopped at once, and Update starts it. Its
            // effect speed is the wagon's speed plus the level's scroll, both times 1000, the same
            // sum that Update feeds to MinSpeed.
            Game1.effectManager.CreateBullet(EffectManager.Effects.FireGun, position + fireGun1Pos, Game1.Ownership.Enemy, 90f * Game1.Scaler1600, 50 / 1000f);
            fireGun1 = Game1.effectManager.GetLastCreated();
            fireGun1.SetLayerDepth(2);
            fireGun1.SetEffectSpeed(speed * 1000f + Level.additionalSpeedVect * 1000f);
            fireGun1.StopActivity();
            fireGun1.SetRotationEffect(180f, 4f);

            midleRect = false;
            rightRect = false;
            hpLeft = 50;
            this.enemyScore = Game1.EnemyScore.s10;
            spellPower = 1 / 100f;
            RectsAdd();
        }

        public override void GoDamageLeft()
        {
            base.GoDamageLeft();

            // Half the time a loose debris3 piece is thrown off; it moves at 1.1 times the wagon's
            // speed and does not collide with destroyable geometry.
            if (Helper.TrueOrFalse())
            {
                // Called only to set GetLastPlacement; the returned rectangle is not used.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.bossVagonFireDebris3);
                Vector2 debPos3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.debrisObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager, position + debPos3,
                new Vector2(Helper.Rand(-35, 35), Helper.Rand(50, 65)),
                new Vector2(0, 0), 0f, Helper.Rand(0.2f, -0.2f),
                1f, speed * 1.1f * 1000, BasicLevelTexture.Humans.bossVagonFireDebris3, 0)
                { DontCollideWithGeomDestruct = true });
            }
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            // The gun is stopped, removed and set to null so Update no longer touches it.
            if (fireGun1 != null) { fireGun1.StopActivity(); fireGun1.Die(); fireGun1 = null; }

            // Each debris piece gets its own random rate, 0.75 to 1.25 times 0.001, and a random
            // starting alpha, so the two pieces swing out of step; the coin flips below change the
            // hit flags of each piece.
            rotFader1.Start(0.001f * Helper.Rand(0.75f, 1.25f), true, 0, 0, 0, 1f);
            rotFader1.slowSoft = true;
            rotFader2.Start(0.001f * Helper.Rand(0.75f, 1.25f), true, 0, 0, 0, 1f);
            rotFader2.slowSoft = true;
            rotFader1.Alpha = Helper.Rand(0f, 1f);
            rotFader2.Alpha = Helper.Rand(0f, 1f);

            if (Helper.TrueOrFalse()) { rotFader1.inHit = false; rotFader1.outHit = true; }
            if (Helper.TrueOrFalse()) { rotFader2.inHit = false; rotFader2.outHit = true; }

            allRotfader.Alpha = 1f;
            allRotfader.FadeOut(15000f);

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanBossVagonChain, position,
                speed * 1000f + Level.additionalSpeedVect * 1000f);


            timerLeft = 350;
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);

            rotFader1.Update(miliseconds);
            rotFader2.Update(miliseconds);
            fireFader1.Update(miliseconds);
            allRotfader.Update(miliseconds);
            lightFader.Update(miliseconds);

            // Past x = 1050 in 1600-scale units the fire fader fades out, and that in turn shuts
            // the gun off below.
            if (position.X > 1050f * Game1.Scaler1600)fireFader1.FadeOut(500f);

            if (fireGun1 != null)
                 {

                     // Example: fireFader1 starts at 1, so the first update turns the gun on; once
                     // fading takes its alpha to 0.5 or less, the gun stops and the lights fade
                     // over 1500.
                     if (fireFader1.Alpha > 0.5f)
                     {
                         if (!active) lightFader.Start(0.005f,false,0,0,0.7f,1f);
                         fireGun1.StartActivity(); active = true;
                     }
                     else
                     {
                         if (active)
                         {
                             active = false;
                             lightFader.FadeOut(1500f);
                             lightFader.minAlpha = 0f;
                             fireGun1.StopActivity();
                         }
 }

                                    // The gun follows the wagon only while the left part exists
                                    // and is undamaged.
                                    if (leftRect && !damagedLeft)
                     {
                         fireGun1.SetParticlesPosition(position+fireGun1Pos); 
                         fireGun1.SetEffectPosition(position+fireGun1Pos);
                         fireGun1.SetVariable(BaseEf.Variables.MinSpeed, speed * 1000f + Level.additionalSpeedVect * 1000f);
                     }
                 }
        
            if (leftRect) fader.Update(miliseconds);
        }

        public override void DrawBoss(SpriteBatch spriteBatch)
        {
            // The base drawing comes first, so the wagon sprites are layered over it.
            base.Draw(spriteBatch); 

            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0f,
                Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position+glowPos, glow, Color.White * lightFader.Alpha, 0f,
                Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + lightPos, light, Color.White * lightFader.Alpha, 0f,
                Vector2.Zero, Scale, spriteEffects, 0);
            }
            else
            {
                // Tilt is allRot * (-0.075 + 0.15 * rotFader): with allRot at 1 it goes from
                // -0.075 to 0.075 radians as rotFader moves from 0 to 1, and it shrinks toward 0
                // as allRotfader fades.
                spriteBatch.Draw(texture, position+debPos1, debris1, Color.White , -0.075f * allRotfader.Alpha + 0.15f * rotFader1.Alpha * allRotfader.Alpha,
                debOrigin1, Scale, spriteEffects, 0);

                spriteBatch.Draw(texture, position+debPos2, debris2, Color.White, -0.075f * allRotfader.Alpha + 0.15f * rotFader2.Alpha * allRotfader.Alpha,
                debOrigin2, Scale, spriteEffects, 0);
               
            }

            // The hit flash uses the intact body sprite, even after damage.
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0f, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 1.15f);

        }

        public override void DieLeft()
        {
            // The gun is stopped and removed before the base cleanup runs.
            if (fireGun1 != null) { fireGun1.StopActivity(); fireGun1.Die(); }
            base.DieLeft(); 
        } 
    }
}
