/*
 * Train van carrying two saw arms, built on BasicVan and linked to the van on its left. The
 * constructor places the van, creates two HumanGeomSaw geometries registered with
 * Level.StaticEnemyManager, and prepares two glow sprites whose brightness alternates through a
 * Fader. Update keeps the saws attached to the van and advances the glow fade. Draw renders the
 * intact van and glows until the left part is damaged. Damage spills two cargo debris pieces, and
 * the explosion starts a chain effect and sets the left timer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanArmVan : BasicVan
    {
        Texture2D texture;
        float Scale;
        Rectangle glow1, glow2;
        Vector2 glow1Pos, glow2Pos;
        HumanGeomSaw saw1, saw2;
        Vector2 sawPos1, sawPos2;
        int explosionType; //0 - one chain + exsplosion
        Fader fader = new Fader();
        bool parts;
        SpriteEffects spriteEffects = SpriteEffects.None;
        float timerDie = 300.0f;
        
        public HumanArmVan(Vector2 position, Vector2 speed, int type, BasicVan left)
            : base(position, speed, type, true, left)
        {
            texture = Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            IsNonAdditionalOffset = false;
            // MainRect is in 1600-reference pixels and is converted to window scale for the left
            // collision box.
            MainRect = new Rectangle(0, 16, 185, 44);
            BoundRectLeft = Helper.FixRect1600(MainRect);

            glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawGlow1);
            glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600; 
            glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawGlow2);
            glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The random pause and starting alpha let several vans pulse their glows out of step.
            fader.Start(0.01f, true, 500.0f, 500.0f);
            fader.waitPause = Helper.Rand(0.0f, 500.0f);
            fader.Alpha = Helper.Rand(0.0f, 1.0f);

            // Lifts the van 38 reference pixels before the saw positions are taken from it.
            this.position += new Vector2(0, -38) * Game1.Scaler1600;

            sawPos1 = new Vector2(92.0f, 29.0f) * Game1.Scaler1600;
            // The saws are separate geometries in the enemy manager, so Update must copy the van's
            // position and speed into them every frame.
            saw1 = new HumanGeomSaw(position + sawPos1, speed, 1.0f);
            Level.StaticEnemyManager.geometries.Add(saw1);
            sawPos2 = new Vector2(92.0f, 51.0f) * Game1.Scaler1600;
            saw2 = new HumanGeomSaw(position + sawPos2, speed, 1.0f);
            Level.StaticEnemyManager.geometries.Add(saw2);
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawPalka);
            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanSawMain);

            explosionType = 0;
            parts = true;

            lightingPos.X = -7.0f * Game1.Scaler1600;
            lightingPos.Y = 20.0f * Game1.Scaler1600;
            // nextVagonPos lies one scaled main-sprite width to the right of this van's position.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;

            midleRect = false;
            rightRect = false;

            hpLeft = 90000;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            RectsAdd();
        }

        public override void GoDamageLeft()
        {
            base.GoDamageLeft();

            // Each debris piece starts at its own sprite placement offset, read from
            // GetLastPlacement right after the matching GetHumans call, and inherits 0.6 of the
            // van speed scaled by 1000.
            if (parts)
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris1);
                Vector2 debisPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

                Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager,
                    position + debisPos, new Vector2(Helper.Rand(-25.0f, -5.0f), Helper.Rand(-5.0f, 5.0f)), new Vector2(0, 0), 0.0f, Helper.Rand(0.1f, -0.1f), 1.0f, speed * 0.6f * 1000.0f,
                     BasicLevelTexture.Humans.vanCargoDebris1, 0));

                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris2);
                debisPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

                Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager,
                   position + debisPos, new Vector2(Helper.Rand(-5.0f, 5.0f), Helper.Rand(-5.0f, 5.0f)), new Vector2(0, 0), 0.0f, Helper.Rand(0.1f, -0.1f), 1.0f, speed * 0.6f * 1000.0f,
                    BasicLevelTexture.Humans.vanCargoDebris2, 0));
            }
        }

        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();

            switch (explosionType)
            {
                case 0:
                    // The chain effect moves with the van's own speed plus the level scroll, both
                    // scaled by 1000; timerLeft is then set to timerDie, which is 300.
                    chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanCargoVanChain,
                        position, speed * 1000 + Level.additionalSpeedVect * 1000);
                    timerLeft = timerDie;
                    break;
            }
            timerLeft = timerDie;

        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            saw1.position = position + sawPos1;
            saw2.position = position + sawPos2;
            saw1.speed = saw2.speed = speed;
            // hpLeft is set back to 200000 on every Update, replacing the 90000 given in the
            // constructor.
            hpLeft = 200000;

            // The glow fade advances only while the left rectangle is active.
            if (!leftRect) return;
            fader.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            // The intact van and its glows are drawn only until the left part is damaged.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0.0f, Vector2.Zero,
                Scale, spriteEffects, 0.0f);

                // The glows alternate: with fader.Alpha at 0, glow1 is drawn at 0.25 opacity and
                // glow2 at 1.0, and at Alpha 1 they swap.
                spriteBatch.Draw(texture, position + glow1Pos, glow1, Color.White *
                    (0.25f + 0.75f * fader.Alpha), 0.0f, Vector2.Zero,
                Scale, spriteEffects, 0.0f);

                spriteBatch.Draw(texture, position + glow2Pos, glow2, Color.White *
                    (0.25f + 0.75f * (1.0f - fader.Alpha)), 0.0f, Vector2.Zero,
                Scale, spriteEffects, 0.0f);
            }
        }

        public override void DieLeft()
        {
            base.DieLeft();
        }
    }
}
