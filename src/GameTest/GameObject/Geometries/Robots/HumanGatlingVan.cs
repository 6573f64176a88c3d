/*
 * Defines a cargo train van that carries a gatling cannon on a stand and two pulsing glow lights.
 * The constructor picks the cannon setup from the type code and registers the cannon with the
 * level's enemy manager as an enemy of its own. It then raises the van by 18 scaled pixels, and
 * Update pins the cannon at gutlingPos relative to the van every frame. When the left section is
 * damaged, the cannon is killed and two HumanAllDebris cargo pieces are spawned; on explosion the
 * cannon gets ZombieMod before the base explosion runs. Draw layers the stand, the body and the
 * cross-fading glows over the base drawing, then adds a hit flash for destructible vans.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGatlingVan : BasicVan
    {
        #region Override
        
        public override void GoDamageLeft()
        {
            base.GoDamageLeft();
            gun.DieLeft();
            // parts is set true in the constructor, so both cargo pieces are spawned.
            if (parts)
            {
                // GetHumans is called here only for its side effect of setting GetLastPlacement,
                // the piece's offset inside the van sprite. The next line reads that offset, so
                // the two calls must stay in this order.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris1);
                Vector2 setPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                // The first piece gets an X speed drawn between 0 and -5. The van's speed times
                // 1000 is passed as shipVel, which HumanAllDebris adds to its position on every
                // update so the piece keeps drifting with the train. The trailing 0 arguments are
                // the debris index, which leaves the sprite as given, and hp.
                Core.Level.StaticEnemyManager.decorObjects.Add(new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(0, Core.Level.StaticEnemyManager, position + setPos, new Vector2(Helper.Rand(0, -5), Helper.Rand(-5, 5)), new Vector2(0, 0), 0, Helper.Rand(0.1f, -0.1f), 1, speed * 1000, BasicLevelTexture.Humans.vanCargoDebris1, 0));

                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris2);
                setPos = BasicLevelTexture.GetLastPlacement  * Game1.Scaler1600;
                // The X speed is drawn between 0 and 5, so the two pieces spread to opposite
                // sides.
                Core.Level.StaticEnemyManager.decorObjects.Add(new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(0, Core.Level.StaticEnemyManager, position + setPos, new Vector2(Helper.Rand(0, 5), Helper.Rand(-5, 5)), new Vector2(0, 0),
                     0, Helper.Rand(0.1f, -0.1f), 1, speed * 1000, BasicLevelTexture.Humans.vanCargoDebris2, 0));
            }
        }

        protected override void ExplodeLeft()
        {
            gun.ZombieMod();
            base.ExplodeLeft();
            // explosionType is never assigned in this class, so it stays 0 and the chain branch is
            // taken.
            switch (explosionType)
            {
                case 0:
                // The chain's speed is the van speed plus the level scroll, both times 1000, so
                // the effect travels with the wreck.
                chain = Game1.effectManager.CreateChain(ParticleSystem.ParticleSys.EffectManager.Chain.HumanCargoVanChain, position, speed * 1000 + Core.Level.additionalSpeedVect * 1000);
                timerLeft = timerDie;
                GameTest.AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
                break;
                default:
                timerLeft = timerDie;
                  break;
            }
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            // The glow fader only advances while the left rect is present.
            if (leftRect) fader.Update(miliseconds);

            // This runs every frame because the cannon is created before the constructor lifts the
            // van 18 scaled pixels, so this line brings the cannon onto the lifted van.
            gun.Position = position + gutlingPos;
        }

        /// <summary>
        /// Raises the cannon's shootPause to 1e8, far beyond the 2000 that type 73 uses, before the
        /// base call moves the van down.
        /// </summary>
        public override void GoBtm(float additionalPause)
        {
            gun.shootPause = 1e+8f;
            base.GoBtm(additionalPause);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);

            if (!damagedLeft)
            {

                // The stand is drawn before the body so the body sprite overlaps it.
                spriteBatch.Draw(texture, position + podstavkaPos, podstavka,
                        Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);


                spriteBatch.Draw(texture, position, sourceMain,
                    Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);




                 // The two glows cross-fade and never drop below 0.25 opacity. For example, with
                 // fader.Alpha 0.2, glow1 gets 0.25 + 0.15 = 0.4 and glow2 gets 0.25 + 0.6 = 0.85.
                 spriteBatch.Draw(texture, position + glow1Pos, glow1,
                    Color.White * (0.25f + 0.75f * (fader.Alpha)), 0, Vector2.Zero, Scale, spriteEffects, 0);
                 spriteBatch.Draw(texture, position + glow2Pos, glow2,
               Color.White * (0.25f + 0.75f * (1 - fader.Alpha)), 0, Vector2.Zero, Scale, spriteEffects, 0);

            }
            // For destructible vans the flash entry is refreshed with the current position and
            // main sprite every frame, before DrawFlash uses it.
            if (!undestr)
            {
                listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, 
                    SpriteEffects.None);
                DrawFlash(1, 1.15f);
            }
        }



        #endregion
        #region Fields

        Texture2D texture;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float Scale;

        int  explosionType;
        bool parts;
        Fader fader = new Fader();
        Rectangle glow1;
        Rectangle glow2;
        Vector2 glow1Pos;
        Vector2 glow2Pos;
        Rectangle podstavka;
        Vector2 podstavkaPos;
        GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons.HumanCannonGatling  gun;
        /// <summary>
        /// This is a per-instance field, so the type 73 adjustment changes only this van's cannon
        /// offset.
        /// </summary>
        Vector2 gutlingPos = new Vector2(75, -65) * Game1.Scaler1600;
        float timerDie = 300;
        int cannonType;

        #endregion
        #region Constructor
        /// <summary>
        /// Builds the sprite regions, collision box, glow timing and cannon from the type code,
        /// then sets hit points, score and spell power before RectsAdd registers the rects.
        /// </summary>
        public HumanGatlingVan(Vector2 position, Vector2 speed,
            int type, bool undestr, BasicVan left)
            : base(position, speed, type, undestr, left)
        {
             texture = Core.Level.levelGeometryTexture;
             sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
             podstavka = new Rectangle(291, 944 , 104, 35);
             podstavkaPos.X = 42;
             podstavkaPos.Y = -12;
             podstavkaPos *= Game1.Scaler1600;
             Scale = Game1.Scaler1600;
             IsNonAdditionalOffset = false;
             MainRect = new Rectangle(0, -5, 185, 40);
             BoundRectLeft = Helper.FixRect1600(MainRect);
     
             glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoGlow1);
             glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
             glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoGlow2);
             glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
             // Each van starts its glow fader with a random wait between 0 and 500 and a random
             // alpha, so neighbouring vans pulse out of step.
             fader.Start(0.01f , true, 500 , 500);
             fader.waitPause = Helper.Rand(0, 500);
             fader.Alpha = Helper.Rand(0, 1);
             cannonType = type;
             // A cannon is created only for types 73 to 76. Types 74 and 76 use identical
             // arguments, while 75 and 73 differ from them only in the eighth argument (0.7 and
             // 0.3).
             switch (cannonType)
             {
                 case 76:
                      gun = new GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons.HumanCannonGatling(Core.Level.StaticBulletManager,
                     position +gutlingPos, speed * 1000, false, 0, false, 0, 0, false);
                     break;
                 case 75:
                      gun = new GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons.HumanCannonGatling(Core.Level.StaticBulletManager,
                     position + gutlingPos, speed * 1000, false, 0, false, 0, 0.7f, false);
                     break;
                 case 74:
                      gun = new GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons.HumanCannonGatling(Core.Level.StaticBulletManager,
                     position+gutlingPos, speed * 1000, false, 0, false, 0, 0, false);
                     break;
                 case 73:
                     // Type 73 raises the stand by 12 and the cannon by 18 scaled pixels, and sets
                     // the cannon's shootPause to 2000.
                     podstavkaPos.Y -= 12 * Game1.Scaler1600;
                     gutlingPos.Y -= 18 * Game1.Scaler1600;
                      gun = new GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons.HumanCannonGatling(Core.Level.StaticBulletManager,
                     position+ gutlingPos, speed * 1000, false, 0, false, 0, 0.3f, false);
                      gun.shootPause = 2000;
                     break;
             }
             
             // The cannon lives in the manager's enemy list beside the van. This class only
             // repositions it and calls it on damage, explosion and GoBtm.
             Core.Level.StaticEnemyManager.enemies.Add(gun);

             this.position += new Vector2(0, -18) * Game1.Scaler1600;

            parts = true;

            if (undestr)
            {
                // Indestructible vans swap in a fixed body and first-glow region and a fixed glow1
                // offset.
                sourceMain = new Rectangle(484, 876, 186, 51);
                glow1 = new Rectangle(515, 509, 25, 25);
                glow1Pos = new Vector2(14, 11) * Game1.Scaler1600;
            }

            //Инициация точек вагона
            lightingPos.X = -5 * Game1.Scaler1600;
            // This is read after the undestr swap, so the next van is placed one drawn sprite
            // width away. For an indestructible van that is 186 × Scaler1600.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;

             midleRect = false;
             rightRect = false;

             #region hp

             hpLeft = 90;
           
             #endregion
             #region Score
             enemyScore = Game1.EnemyScore.s10;
             #endregion
             #region SpellPower
             spellPower = 0.01f;
             #endregion

             RectsAdd();
        }

        #endregion
    }
}
