/*
 * Builds a laser-armed piece derived from BasicLulka. Its constructor shifts the body, creates a
 * HumanCannonLaser beside it and registers that gun with the level's enemy manager. When damaged
 * on the left, it throws two debris pieces plus a third on a random choice, each moving with a
 * scaled copy of its speed. On the left explosion it retires the gun, awarding the gun's score if
 * it was still collidable, and starts a chain effect. While intact, it draws the body with two
 * glows whose brightness alternates through one fader.
 */
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanLaserLulka : BasicLulka
    {

        Texture2D texture;
        float Scale;
        Rectangle glow1;
        Rectangle glow2;
        Vector2 glow1Pos;
        Vector2 glow2Pos;

        Rectangle podstavka;
        Vector2 podstavkaPos;

        Fader fader = new Fader();

        HumanCannonLaser gun;

        float timerDie = 150;

        int explosionType;

        bool parts;

        int cannonType;

        SpriteEffects spriteEffects = SpriteEffects.None;

        /// <summary>
        /// This is the gun's offset from the spawn position passed to the constructor, scaled like
        /// the sprites.
        /// </summary>
        Vector2 gutlingPos = new Vector2(-75.0f, -45) * Game1.Scaler1600;
        Vector2 ss;

        public HumanLaserLulka(Vector2 position, Vector2 speed, int type, bool undestr, HumanGeomLulkaBack lulkaBack)
            : base(position, speed, type, undestr, lulkaBack)
        {

            delta = Vector2.Zero;

            texture = Level.levelGeometryTexture;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaMain);

            // The body moves 90 left and 25 down from the given spot and later 18 up, all scaled,
            // so the net vertical shift is 7 down.
            this.position.X -= 90 * Game1.Scaler1600; 
            this.position.Y += 25 * Game1.Scaler1600; 

            podstavka = new Rectangle(291, 944, 104, 35);
            podstavkaPos.X = 42; podstavkaPos.Y = -12;
            podstavkaPos *= Game1.Scaler1600;


            Scale = Game1.Scaler1600;

            IsNonAdditionalOffset = false;
            MainRect = new Rectangle(3, 12, 178, 30);
            BoundRectLeft = Helper.FixRect1600(MainRect);

            glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaGlow1);
            glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaGlow2);
            glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


            // The random pause and starting alpha let separate instances pulse their glows out of
            // step.
            fader.Start(0.02f, true, 500, 500);
            fader.waitPause = Helper.Rand(0,500);
            fader.Alpha = Helper.Rand(0,1.0f);


            cannonType = type;
                // Here position is the constructor parameter, not this.position, so the gun sits
                // at the unshifted spawn point plus gutlingPos, whatever offsets are applied to
                // the body.
                gun = new HumanCannonLaser(Level.StaticBulletManager, position + gutlingPos, speed * 1000, (type-2000)*25);


            // The gun goes into the enemy list, so the level's manager handles it as an enemy of
            // its own; this object keeps the reference for ExplodeLeft.
            Level.StaticEnemyManager.enemies.Add(gun);

            this.position += new Vector2(0, -18) * Game1.Scaler1600;




            parts = true;

            // This offset is one scaled sprite width to the right, with no vertical change.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;

            midleRect = false;
            rightRect = false;

            hpLeft = 70;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;

            RectsAdd();




        }

        override public void GoDamageLeft()
        {

            base.GoDamageLeft();


                                    // For debris velocity, X is speed scaled by 1000, and Y gets
                                    // 10% more when moving down and 10% less when moving up;
                                    // speed.Y of 0.002 gives 2.2 and -0.002 gives -1.8.
                                    ss.X = speed.X * 1000;

                                    if (speed.Y > 0)
                                        ss.Y = speed.Y * 1000*1.1f;
                                    else
                                        ss.Y = speed.Y * 1000 * 0.9f;

                                    // The GetHumans result is discarded; the call is there so that
                                    // GetLastPlacement returns this debris piece's offset.
                                    BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris1);
                                    Vector2 offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

                                    // lulka debris 1
                                    Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager, position + offset,
                                         new Vector2(Helper.Rand(-5, -5),
                                             Helper.Rand(3, 5)), Vector2.Zero, 0, Helper.Rand(0.1f, -0.1f), 1,
                                             ss, BasicLevelTexture.Humans.lulkaDebris1, 0));


                                    // lulka debris 3
                                    BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris3);
                                    offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


                                    Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager,
                                        position + offset,
                                        new Vector2(Helper.Rand(5, 5),
                                        Helper.Rand(3, 5)), Vector2.Zero, 0, Helper.Rand(0.1f, -0.1f), 1,
                                             ss, BasicLevelTexture.Humans.lulkaDebris3, 0));




                                    // lulka debris 2
                                    if (parts)
                                    {
                                        // The third piece spawns only when parts is set, which the
                                        // constructor does, and Helper.TrueOrFalse returns true.
                                        if (Helper.TrueOrFalse())
                                        {
                                            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris2);
                                            offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;


                                            Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager,
                                                position + offset,
                                                new Vector2(Helper.Rand(2, -2), Helper.Rand(3, 5)), Vector2.Zero, 0, Helper.Rand(0.1f, -0.1f), 1,
                                                 ss, BasicLevelTexture.Humans.lulkaDebris2, 0));

                                        }


                                    }




        }
        override protected void ExplodeLeft()
        {

            base.ExplodeLeft();

            // If the gun is still collidable here, it is switched to zombie mode and its score is
            // awarded; dontdrawDEB is set in either case.
            if (gun.isCollisioned)
            {
                gun.ZombieMod();
                ScoreSpellManager.AddPoints(gun.enemyScore, gun.enemyScoreMult, ScoreSpellManager.ScoreType.Enemy, gun.makeAddScore);
            }
            gun.dontdrawDEB = true;


            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

            chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanCargoLulkaChain,
             position, speed * 1000 + Level.additionalSpeedVect * 1000);

            // This uses timerDie, which is 150 from its initializer.
            timerLeft = timerDie;


        }

        public override void Update(float miliseconds)
        {

            base.Update(miliseconds);
            // The glow fader advances only while leftRect is set.
            if (leftRect)
                fader.Update(miliseconds);

        }

        override public void Draw(SpriteBatch spriteBatch)
        {

            // Base drawing comes first here, so the body and glows are painted over it.
            base.Draw(spriteBatch);

            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position , sourceMain, Color.White, 0,
                          Vector2.Zero, Scale, spriteEffects, 0);

				// Glow alpha runs from 0.25 to 1.0, and glow2 uses 1 - Alpha so the two alternate;
				// Alpha 0.4 gives 0.55 for glow1 and 0.7 for glow2.
				spriteBatch.Draw(texture, position + glow1Pos, glow1, Color.White*(0.25f+0.75f*fader.Alpha), 0,
                          Vector2.Zero, Scale, spriteEffects, 0);    

				spriteBatch.Draw(texture, position + glow2Pos, glow2, Color.White*(0.25f+0.75f*(1-fader.Alpha)), 0,
                          Vector2.Zero, Scale, spriteEffects, 0);  



            }

             listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 1.15f);
        }

    }
}
