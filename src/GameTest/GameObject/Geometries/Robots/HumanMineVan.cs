/*
 * Builds a mine van that links to the van on its left and can release one droid chosen by its type
 * code. The release happens once the van is on screen and past a fixed horizontal line. When the
 * left neighbour's left rectangle goes inactive, this van explodes too, so destruction passes
 * along linked vans. ExplodeLeft is guarded to run once and also cancels any pending droid
 * release. Update and Draw animate a blinking pair of glows and a pulsing third glow.
 */
namespace GameTest.GameObject.Geometries.Robots
{
    using GameTest;
    using GameTest.AudioPlayer;
    using GameTest.Core;
    using GameTest.GameObject.Enemy;
    using GameTest.GameObject.Enemy.GalaxyShips.Humans;
    using GameTest.GameObject.Geometries;
    using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
    using GameTest.GameObject.Interface;
    using GameTest.GameObject.Objects.RandomObjects;
    using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using ParticleSystem.ParticleSys;

    internal class HumanMineVan : BasicVan
    {
        private Texture2D texture;

        private float Scale;

        private Fader fader = new Fader();

        private Rectangle glow1;

        private Rectangle glow2;

        private Rectangle glow3;

        private Vector2 glow1Pos;

        private Vector2 glow2Pos;

        private Vector2 glow3Pos;

        /// <summary>
        /// Origin for glow2, so its pulsing scale grows about that point instead of the sprite's
        /// top-left corner.
        /// </summary>
        private Vector2 glow2Origin;

        private int explosionType;

        private bool parts;

        private float timeBomb;

        /// <summary>
        /// Kept for Update: 77, 78 and 79 pick which droid is released, and any other value
        /// releases none.
        /// </summary>
        private int mineType;

        /// <summary>
        /// Drives the size pulse of glow2; unlike fader, it runs every frame.
        /// </summary>
        private Fader fader2 = new Fader();

        private SpriteEffects spriteEffects = SpriteEffects.None;

        /// <summary>
        /// Set by the first ExplodeLeft so later calls from Update do nothing.
        /// </summary>
        private bool explo;

        /// <summary>
        /// Stays true until a droid is released or the van explodes, and either event clears it, so
        /// at most one droid appears.
        /// </summary>
        private bool isBomb = true;

        public HumanMineVan(Vector2 position, Vector2 speed, int type, BasicVan left)
            : base(position, speed, type, false, left)
        {
            this.texture = Level.levelGeometryTexture;
            this.Scale = Game1.Scaler1600;
            this.IsNonAdditionalOffset = false;
            MainRect = new Rectangle(24, 4, 80, 64);
            BoundRectLeft = Helper.FixRect1600(MainRect);

            glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanMineGlow1);
            glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanMineGlow2);
            glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Read right after the glow2 lookup, together with its placement.
            glow2Origin = BasicLevelTexture.GetLastOrigin;
            glow3 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanMineGlow3);
            glow3Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            fader.Start(0.01f, true, 500.0f, 500.0f);
            fader.waitPause = 0 + Helper.Rand(0f, 500f);
            fader.Alpha = 0 + Helper.Rand(0f, 1f);

            fader2.Start(0.001f, true, 0.0f);
            fader2.startFrom0 = true;

            // Raises the van 34 unscaled units above the given spawn point.
            this.position += new Vector2(0, -34) * Game1.Scaler1600;
            this.mineType = type;
            this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanMine);
            this.explosionType = 0;
            this.parts = true;

            lightingPos.X = -7 * Game1.Scaler1600;
            lightingPos.Y = 20 * Game1.Scaler1600;
            // nextVagonPos is set one body width to the right at the current scale.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;
            this.midleRect = false;
            this.rightRect = false;
            this.hpLeft = 30;
            this.enemyScore = Game1.EnemyScore.s50;
            this.spellPower = 0.01f;

            RectsAdd();
        }

        public override void GoDamageLeft()
        {
            base.GoDamageLeft();
            if (this.parts)
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanMineDebris1);

                Vector2 def2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                // Debris drifts at 60 percent of the van's speed, scaled by 1000.
                Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager, this.position + def2,
                    new Vector2(Helper.Rand(-25f, -5f), Helper.Rand(-5f, 5f)), new Vector2(0f, 0f), 0f, Helper.Rand(0.1f, -0.1f),
                    1f, this.speed * 0.6f * 1000f, BasicLevelTexture.Humans.vanMineDebris1));

                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanMineDebris2);
                Vector2 def3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.decorObjects.Add(new HumanAllDebris(0, Level.StaticEnemyManager, this.position + def3,
                    new Vector2(Helper.Rand(-5f, 5f), Helper.Rand(-5f, 5f)), new Vector2(0f, 0f), 0f, Helper.Rand(0.1f, -0.1f), 1f,
                    this.speed * 0.6f * 1000f, BasicLevelTexture.Humans.vanMineDebris2));
            }
        }

        public override void DieLeft()
        {
            base.DieLeft();
        }

        protected override void ExplodeLeft()
        {
            if (!this.explo)
            {
                this.chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanMineVanChain, this.position, (this.speed * 1000f) + Level.additionalSpeedVect * 1000f);
                base.ExplodeLeft();
                this.explo = true;
                this.timerLeft = 300f;
                this.isBomb = false;
                AudioManager.Play("sfx_explosion_generic_regular_1");
            }
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            this.fader2.Update(miliseconds);
            if (this.leftRect)
            {
                this.fader.Update(miliseconds);
            }

            // A destroyed left neighbour sets this van off; the explo guard keeps this check from
            // re-triggering the explosion every frame.
            if (!this.Left.leftRect)
            {
                this.ExplodeLeft();
            }

            // The release happens when the on-screen van's X drops below 150 * Game1.SCALE. isBomb
            // is cleared afterwards even for types that spawn nothing.
            if (this.IsOnScreen && this.isBomb && this.position.X < 150.0f * Game1.SCALE)
            {
                Vector2 createPos = default(Vector2);
                if (this.mineType == 77)
                {
                    createPos.X = 20f * Game1.SCALE;
                    createPos.Y = 15f * Game1.SCALE;
                    Level.StaticEnemyManager.Enemies.Add(new HumanVagonDroid(Level.StaticBulletManager, this.position + createPos, new Vector2(175f * Game1.SCALE, 0f), new Vector2(-20f * Game1.SCALE, 0f), 3.0f, 0, 0));
                }
                else if (this.mineType == 78)
                {
                    createPos.X = 20 * Game1.SCALE;
                    createPos.Y = 7 * Game1.SCALE;
                    Level.StaticEnemyManager.Enemies.Add(new HumanRepairDroid(Level.StaticBulletManager, this.position + createPos, new Vector2(10 * Game1.SCALE, 0), new Vector2(0, 0), 0, 0, 0));
                }
                else if (this.mineType == 79)
                {
                    createPos.X = 20 * Game1.SCALE;
                    createPos.Y = 7 * Game1.SCALE;
                    Level.StaticEnemyManager.Enemies.Add(new HumanRepairDroidTNT(Level.StaticBulletManager, this.position + createPos, new Vector2(50 * Game1.SCALE, 0), new Vector2(0, 0), 0, 0, 0));
                }

                this.isBomb = false;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            if (!this.damagedLeft)
            {
                spriteBatch.Draw(this.texture, this.position, new Rectangle?(this.sourceMain), Color.White, 0f, Vector2.Zero, this.Scale, this.spriteEffects, 0f);
                spriteBatch.Draw(this.texture, this.position + this.glow1Pos, new Rectangle?(this.glow1), Color.White * (0.25f + 0.75f * this.fader.Alpha), 0f, Vector2.Zero, this.Scale, this.spriteEffects, 0f);
                // glow2 scales from 0.25 to 1.25 times Scale as fader2.Alpha goes from 0 to 1; for
                // example, 0.5 gives 0.75 times Scale.
                spriteBatch.Draw(this.texture, this.position + this.glow2Pos, new Rectangle?(this.glow2), Color.White, 0f, this.glow2Origin, this.Scale * 0.25f + this.Scale * this.fader2.Alpha, this.spriteEffects, 0f);
                // glow3 is drawn flipped vertically and in opposite phase to glow1.
                spriteBatch.Draw(this.texture, this.position + this.glow3Pos, new Rectangle?(this.glow3), Color.White * (0.25f + 0.75f * (1f - this.fader.Alpha)), 0f, Vector2.Zero, this.Scale, SpriteEffects.FlipVertically, 0f);
            }

            // The flash slot is loaded with the body sprite on every frame, even after damage,
            // because this van is built as destructible.
            Geometry.listOfDrawFlash[0].Init(this.texture, this.position, this.sourceMain, 0f, this.Scale, Vector2.Zero, SpriteEffects.None);
            base.DrawFlash(1, 0.95f);
        }
    }
}
