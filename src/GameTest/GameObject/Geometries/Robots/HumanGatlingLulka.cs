/*
 * A destructible cradle segment that carries a separately simulated Gatling cannon. The
 * constructor picks a gun variant from the type and registers the gun in the shared enemy list. On
 * every Update the gun is moved to this segment's position plus a fixed offset, which keeps it in
 * place. While intact the segment draws a base plate, the body and two glows that fade in opposite
 * phase. Damage scatters debris pieces. The explosion plays a sound, may credit the gun's score,
 * hides the gun's own debris and starts a chain effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanGatlingLulka : BasicLulka
    {
        Texture2D texture;
        Vector2 gutlingPos = new Vector2(75, -55) * Game1.Scaler1600;
        Rectangle glow1, glow2;
        Vector2 glow1Pos, glow2Pos;
        Rectangle podstavka;
        Vector2 podstavkaPos;
        Fader fader = new Fader();
        float Scale;
        float timerDie = 150f;

        HumanCannonGatling gun;
        SpriteEffects spriteEffects = SpriteEffects.None;
        int explosionType;
        bool parts;
        int cannonType;
        Vector2 ss;

        public HumanGatlingLulka(Vector2 position, Vector2 speed, int type, bool undestr, HumanGeomLulkaBack lulkaBack)
            : base(position, speed, type, undestr, lulkaBack)
        {

            texture = Level.levelGeometryTexture;
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaMain);

            // The segment ends up shifted by (-90, 7) design pixels from the spawn point: this
            // offset plus the (0, -18) applied after the gun is created.
            this.position.X -= 90 * Game1.Scaler1600;
            this.position.Y += 25 * Game1.Scaler1600;


            podstavka = new Rectangle(291,944,104,35);
            podstavkaPos.X = 42;
            podstavkaPos.Y = -12;
            podstavkaPos *= Game1.Scaler1600;
            
            Scale = Game1.Scaler1600;
            IsNonAdditionalOffset = false;

            MainRect = new Rectangle(3, 12, 178, 30);
            BoundRectLeft = Helper.FixRect1600(MainRect);

            // GetLastPlacement is read straight after each GetHumans call because it pairs with
            // the lookup just made. Reordering these lines would give the glows the wrong offsets.
            glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaGlow1);
            glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaGlow2);
            glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // The fader's pause and alpha are randomized so that separate segments begin their
            // glow cycle at different points.
            fader.Start(0.02f, true, 500, 500);
            fader.waitPause = Helper.Rand(0, 500);
            fader.Alpha = Helper.Rand(0, 1);



            cannonType = type;

            // Only types 73 to 76 assign gun, which Update and ExplodeLeft both use. The four
            // variants differ only in the eighth argument. The gun is placed from the spawn-time
            // position parameter, not the shifted field, and Update realigns it on the first
            // frame.
            switch (cannonType)
            {
                case 76:
                    gun = new HumanCannonGatling(Level.StaticBulletManager, position + gutlingPos, speed * 1000, false, 0, false, 0, 0, false);
                    // Лёгкий 
                    break;
                case 75:
                    gun = new HumanCannonGatling(Level.StaticBulletManager, position + gutlingPos, speed * 1000, false, 0, false, 0, 0.7f, false);
                    // Тяжёлый
                    break;
                case 74:
                    gun = new HumanCannonGatling(Level.StaticBulletManager, position + gutlingPos, speed * 1000, false, 0, false, 0, 0, false);
                    // Легкий  обычный
                    break;
                case 73:
                    gun = new HumanCannonGatling(Level.StaticBulletManager, position + gutlingPos, speed * 1000, false, 0, false, 0, 0.3f, false);
                    // Тяжёлый обычный
                    break;
            }

            Level.StaticEnemyManager.enemies.Add(gun);

            this.position += new Vector2(0, -18) * Game1.Scaler1600;
            parts = true;

            // The next wagon attaches at this segment's right edge, at the body sprite's scaled
            // width.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;

            midleRect = false;
            rightRect = false;

            hpLeft = 50;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.010f;

            RectsAdd();
        }

        public override void GoDamageLeft()
        {
            base.GoDamageLeft();

            // ss is the velocity inherited by every debris piece. Its vertical part is raised by
            // 10% when moving down and cut by 10% otherwise: a speed.Y of 0.02 gives 22, and -0.02
            // gives -18.
            ss.X = speed.X * 1000;
            if (speed.Y > 0) ss.Y = speed.Y * 1000 * 1.1f; else ss.Y = speed.Y * 1000 * 0.9f;
            {
                // The lookup result is discarded; the call only sets the placement that
                // GetLastPlacement returns next.
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris1);
                Vector2 p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.decorObjects.Add(
                new GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(
                    0, Level.StaticEnemyManager, position + p,
                    new Vector2(Helper.Rand(-5, -5), Helper.Rand(15, 5)), new Vector2(0, 0), 0,
                    Helper.Rand(0.1f, -0.1f), 1f, ss, BasicLevelTexture.Humans.lulkaDebris1, 0));
            }

            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris3);
                Vector2 p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.decorObjects.Add(
                    new GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(
                        0, Level.StaticEnemyManager, position + p,
                        new Vector2(Helper.Rand(5, 5), Helper.Rand(3, 5)), new Vector2(0, 0), 0, Helper.Rand(0.1f, -0.1f), 1f, ss, BasicLevelTexture.Humans.lulkaDebris3, 0));
            }

            // parts is set true in the constructor, so this third piece depends only on
            // Helper.TrueOrFalse returning true.
            if (parts)
                if (Helper.TrueOrFalse())
                {
                    BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris2);
                    Vector2 p = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Level.StaticEnemyManager.decorObjects.Add(
                        new GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(
                            0, Level.StaticEnemyManager, position + p,
                            new Vector2(Helper.Rand(2, -2), Helper.Rand(3, 5)), 
                            new Vector2(0, 0), 0, Helper.Rand(0.1f, -0.1f), 1f, ss, BasicLevelTexture.Humans.lulkaDebris2, 0));
                }
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            AudioManager.Play("sfx_explosion_generic_regular_1");

            // A gun still counted as collided is switched to ZombieMod and its score is awarded,
            // so destroying the cradle also credits the gun.
            if (gun.isCollisioned)
            {
                gun.ZombieMod();
                ScoreSpellManager.AddPoints(gun.enemyScore, gun.enemyScoreMult, ScoreSpellManager.ScoreType.Enemy, gun.makeAddScore);
            }

            // Stops the gun from drawing its own debris once the cradle explodes.
            gun.dontDrawDebris = true;

            chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanCargoLulkaChain, position, 
                                speed * 1000 + Core.Level.additionalSpeedVect * 1000);

            timerLeft = timerDie;
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            // The glows only animate while the left part still exists. The gun follows this
            // segment every frame, including after the constructor's extra shift.
            if (leftRect) fader.Update(miliseconds);
            gun.Position = position + gutlingPos;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position + podstavkaPos, podstavka, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0, Vector2.Zero, Scale, spriteEffects, 0);
                // The two glows use complementary alphas between 0.25 and 1: with fader.Alpha at
                // 0.4, glow1 is drawn at 0.55 and glow2 at 0.7.
                spriteBatch.Draw(texture, position + glow1Pos, glow1, Color.White * (0.25f + 0.75f * fader.Alpha), 0, Vector2.Zero, Scale, spriteEffects, 0);
                spriteBatch.Draw(texture, position + glow2Pos, glow2, Color.White * (0.25f + 0.75f * (1 - fader.Alpha)), 0, Vector2.Zero, Scale, spriteEffects, 0);
            }

            // Flash buffer entry 0 is filled with the body sprite each frame and then drawn by
            // DrawFlash, even after damage hides the normal sprites.
            Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
            DrawFlash(1, 1.15f);
        }
    }
}
