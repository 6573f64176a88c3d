/*
 * Builds a destructible cargo carrier whose type code decides which cargo pieces are spawned on
 * top of it: flyers, boxes, barrels, smokers, tanks, TNT, balloons or bonus boxes. The constructor
 * places each piece relative to the carrier. It registers each piece with the level's enemy
 * manager and in the carrier's own geometry list, and records the debris and timer settings that
 * later calls read. When the left part is damaged, GoDamageLeft throws out debris whose drift
 * comes from the current speed. ExplodeLeft starts the effect chain and arms timerLeft from
 * timerDie, while Update and Draw animate two glow sprites in opposite phase until damage stops
 * them being drawn.
 */
namespace GameTest.GameObject.Geometries.Robots
{
    using System.Collections.Generic;
    using GameTest;
    using GameTest.AudioPlayer;
    using GameTest.Core;
    using GameTest.GameObject.Geometries;
    using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
    using GameTest.GameObject.Interface;
    using GameTest.GameObject.Objects.RandomObjects;
    using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
    using GameTest.Utlities;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using ParticleSystem.ParticleSys;

    internal class HumanCargoLulka : BasicLulka
    {
        private Texture2D texture;

        /// <summary>
        /// Scale applied to every sprite drawn here; it is the same Scaler1600 factor used to scale
        /// all the unscaled offsets in this class.
        /// </summary>
        private float Scale;

        /// <summary>
        /// Drives the glow blink: its Alpha brightens glow1 and dims glow2 by the same amount.
        /// </summary>
        private Fader fader = new Fader();

        private Rectangle glow1;

        private Rectangle glow2;

        private Vector2 glow1Pos;

        private Vector2 glow2Pos;

        /// <summary>
        /// Unscaled slot offsets for the barrel and smoker layouts of types 40 to 46; the list is
        /// only created in that branch.
        /// </summary>
        private List<Vector2> barrelPos;

        private int explosionType;

        /// <summary>
        /// When true, GoDamageLeft may add a third debris piece on a coin flip.
        /// </summary>
        private bool parts;

        private SpriteEffects spriteEffects = SpriteEffects.None;

        /// <summary>
        /// Debris drift velocity, recomputed on each GoDamageLeft call from the carrier's speed.
        /// </summary>
        private Vector2 ss;

        private bool only2parts = false;

        /// <summary>
        /// Copied into timerLeft when the left part explodes; cargo types replace the default 150
        /// with 105 or 305.
        /// </summary>
        private float timerDie = 150f;

        public HumanCargoLulka(Vector2 position, Vector2 speed, int type, bool undestr, HumanGeomLulkaBack lulkaBack)
            : base(position, speed, type, undestr, lulkaBack)
        {
            this.texture = Level.levelGeometryTexture;
            this.Scale = Game1.Scaler1600;

            // Shifts the carrier from the given spawn point by (-90, 25) unscaled units, then
            // copies the result back into the position parameter so the cargo offsets below start
            // from the shifted point.
            this.position.X -= 90f * Game1.Scaler1600;
            this.position.Y += 25f * Game1.Scaler1600;
            position = this.position;
            this.parts = true;
            this.IsNonAdditionalOffset = false;
            MainRect = new Rectangle(3, 12, 178, 30);
            BoundRectLeft = Helper.FixRect1600(MainRect);

            // Each GetLastPlacement read reports the placement of the GetHumans lookup just before
            // it, so every lookup and read must stay paired in this order.
            glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaGlow1);
            glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaGlow2);
            glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // The random pause and starting alpha keep carriers spawned together from blinking in
            // step.
            fader.Start(0.01f, true, 500.0f, 500.0f);
            fader.waitPause = 0 + Helper.Rand(0f, 500f);
            fader.Alpha = 0 + Helper.Rand(0f, 1f);

            // Types above 399 pack a slot count into their last digit: subType becomes type modulo
            // 10 and the rest of the constructor sees type / 10. For example, 423 gives subType 3
            // and type 42. Smaller types keep subType 1.
            int subType = 1;
            if (type > 399)
            {
                subType = type - ((type / 100) * 100) - ((type - ((type / 100) * 100)) / 10) * 10;
                type /= 10;
            }

            // Only the local copy moves here, so every cargo offset is measured from a point 5
            // left of and 17 below the carrier, while this.position is left unchanged.
            position += new Vector2(-5, 17) * Game1.Scaler1600;
            Vector2 pos = default(Vector2);
            // Each branch builds cargo at position + pos scaled by Scaler1600 and adds it both to
            // Level.StaticEnemyManager.geometries and to this.geometry, the list walked at the end
            // of the constructor. Type codes that match no case and fall outside the ranges
            // checked after the switch get no cargo.
            switch (type)
            {
                case 0:
                    {
                        pos.X = 45;
                        pos.Y = -36;
                        Geometry geom2 = new HumanGeomFly(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom2);
                        this.geometry.Add(geom2);
                        pos.X = 115;
                        pos.Y = -36;
                        Geometry geom3 = new HumanGeomFly(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom3);
                        this.geometry.Add(geom3);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                        this.explosionType = 0;
                        this.parts = true;
                    }
                    break;
                // The only case here that sets enablePhysis, so its box and flyers are skipped by
                // the dontCheckBtm loop at the end of the constructor.
                case 1:
                    {
                        pos.X = 45;
                        pos.Y = -41;
                        Geometry geom1 = new HumanGeomBox(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        pos.X = 55;
                        pos.Y = -77;
                        Geometry geom2 = new HumanGeomFly(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom2);
                        this.geometry.Add(geom2);
                        pos.X = 105;
                        pos.Y = -77;
                        Geometry geom3 = new HumanGeomFly(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom3);
                        this.geometry.Add(geom3);

                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                        this.enablePhysis = true;
                        this.explosionType = 0;
                        this.parts = true;
                    }
                    break;
                case 2:
                    {
                        pos.X = 29;
                        pos.Y = -61;
                        Geometry geom1 = new HumanGeomTankExp(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                        this.explosionType = 999;
                        this.parts = false;
                    }
                    break;
                case 3:
                    {
                        pos.X = 35;
                        pos.Y = -36;
                        Geometry geom1 = new HumanGeomBarrel(position + pos * Game1.Scaler1600, speed, 0, 2);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        pos.X = 120;
                        pos.Y = -36;
                        Geometry geom2 = new HumanGeomBarrel(position + pos * Game1.Scaler1600, speed, 0, 2);
                        Level.StaticEnemyManager.geometries.Add(geom2);
                        this.geometry.Add(geom2);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                        this.explosionType = 999;
                        this.parts = false;
                    }
                    break;
                case 4:
                    {
                        pos.X = 45;
                        pos.Y = -41;
                        Geometry geom1 = new HumanGeomBox(position + pos * Game1.Scaler1600, speed, 0, 3);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                        this.explosionType = 999;
                        this.parts = true;
                        this.timerDie = 105f;
                    }
                    break;
                // Lays five barrels 28 units apart along the bed. The ends at x 20 and 132 use
                // variant 2, and the three between at 48, 76 and 104 use variant 0 with noexp set.
                // Two flyers sit above them at height -66.
                case 5:
                    {
                        int r = 28;
                        pos.X = 20;
                        pos.Y = -31;
                        Geometry geom1 = new HumanGeomBarrel(position + pos * Game1.Scaler1600, speed, 0, 2);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);

                        int rr = (int)Helper.Rand(0f, 6f);
                        if (rr == 2)
                            rr = (int)Helper.Rand(0f, 6f);

                        if (rr == 2)
                            rr = 0;

                        for (int i = 0; i < 3; i++)
                        {
                            pos.X += r;
                            HumanGeomBarrel barrel = new HumanGeomBarrel(position + pos * Game1.Scaler1600, speed, 0, 0);
                            Level.StaticEnemyManager.geometries.Add(barrel);
                            this.geometry.Add(barrel);
                            barrel.noexp = true;
                        }

                        pos.X += r;
                        Geometry geom2 = new HumanGeomBarrel(position + pos * Game1.Scaler1600, speed, 0, 2);
                        Level.StaticEnemyManager.geometries.Add(geom2);
                        this.geometry.Add(geom2);
                        pos.X = 33;
                        pos.Y = -66;
                        Geometry geom3 = new HumanGeomFly(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom3);
                        this.geometry.Add(geom3);
                        pos.X = 116;
                        pos.Y = -66;
                        Geometry geom4 = new HumanGeomFly(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom4);
                        this.geometry.Add(geom4);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                        this.explosionType = 999;
                        this.parts = false;
                    }
                    break;
                case 6:
                    {
                        pos.X = 51;
                        pos.Y = -106;
                        Geometry geom1 = new HumanGeomBalon3TNT(position + pos * Game1.Scaler1600, speed, 0);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                        this.explosionType = 999;
                        this.parts = true;
                        this.timerDie = 105f;
                    }
                    break;
                // Bonus box whose variant is type - 10, so 0 to 5; these types also get the long
                // 305 timer.
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    {
                        pos.X = 45;
                        pos.Y = -41;
                        Geometry geom1 = new HumanGeomBonusBox(position + pos * Game1.Scaler1600, speed, 0, type - 10);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        this.explosionType = 0;
                        this.parts = true;
                        this.timerDie = 305f;
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo3);
                    }
                    break;
                // No cargo is spawned for these types; the sprite entry is picked by adding type -
                // 20 to a fixed enum value.
                case 20:
                case 21:
                case 22:
                case 23:
                    this.sourceMain = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)610 + (type - 20));
                    this.explosionType = 0;
                    this.parts = true;
                    this.timerDie = 305f;
                    break;
                // Box variant is type - 24, giving 0 to 8 across these nine codes.
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                    {
                        pos.X = 45;
                        pos.Y = -41;
                        Geometry geom1 = new HumanGeomBox(position + pos * Game1.Scaler1600, speed, 0, type - 24);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo4);
                        this.explosionType = 0;
                        this.parts = true;
                        this.timerDie = 305f;
                    }
                    break;
                case 33:
                    {
                        pos.X = 29;
                        pos.Y = -61;
                        Geometry geom1 = new HumanGeomTank(position + pos * Game1.Scaler1600, speed, 0, 0);
                        Level.StaticEnemyManager.geometries.Add(geom1);
                        this.geometry.Add(geom1);
                        this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo4);
                        this.explosionType = 0;
                        this.parts = true;
                    }
                    break;
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                    // The slot layout comes from subType, with 1 to 4 slots spread across the bed.
                    // subType 0 or 5 to 9 matches no case and leaves the list empty, so no cargo
                    // is placed. For example, packed type 423 arrives here as type 42 with subType
                    // 3, putting three smokers at x 45, 77 and 112.
                    this.barrelPos = new List<Vector2>(4);
                    pos.Y = -36;

                    switch (subType)
                    {
                        case 1:
                            this.barrelPos.Add(new Vector2(77, pos.Y));
                            break;

                        case 2:
                            this.barrelPos.Add(new Vector2(64, pos.Y));
                            this.barrelPos.Add(new Vector2(94, pos.Y));
                            break;

                        case 3:
                            this.barrelPos.Add(new Vector2(45, pos.Y));
                            this.barrelPos.Add(new Vector2(77, pos.Y));
                            this.barrelPos.Add(new Vector2(112, pos.Y));
                            break;

                        case 4:
                            this.barrelPos.Add(new Vector2(32, pos.Y));
                            this.barrelPos.Add(new Vector2(64, pos.Y));
                            this.barrelPos.Add(new Vector2(94, pos.Y));
                            this.barrelPos.Add(new Vector2(125, pos.Y));
                            break;
                    }

                    // Types 40, 41, 43 and 44 fill the slots with barrels of variant type - 40 (0,
                    // 1, 3 or 4); types 42 and 45 fill them with smokers of variant 0 and 1.
                    switch (type)
                    {
                        case 40:
                        case 41:
                        case 43:
                        case 44:
                            for (int i = 0; i < this.barrelPos.Count; i++)
                            {
                                Geometry geom1 = new HumanGeomBarrel(position + this.barrelPos[i] * Game1.Scaler1600, speed, 0, type - 40);
                                Level.StaticEnemyManager.geometries.Add(geom1);
                                this.geometry.Add(geom1);
                            }

                            break;

                        case 42:
                            for (int i = 0; i < this.barrelPos.Count; i++)
                            {
                                Geometry geom1 = new HumanGeomSmoking(position + this.barrelPos[i] * Game1.Scaler1600, speed, 0, 0);
                                Level.StaticEnemyManager.geometries.Add(geom1);
                                this.geometry.Add(geom1);
                            }

                            break;

                        case 45:
                            for (int i = 0; i < this.barrelPos.Count; i++)
                            {
                                Geometry geom1 = new HumanGeomSmoking(position + this.barrelPos[i] * Game1.Scaler1600, speed, 0, 1);
                                Level.StaticEnemyManager.geometries.Add(geom1);
                                this.geometry.Add(geom1);
                            }

                            break;
                    }

                    this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo4);
                    this.explosionType = 0;
                    this.parts = true;
                    this.timerDie = 305f;
                    break;
            }

            // Codes 101 to 199 match no switch case and carry a single TNT whose last argument is
            // (type - 100) * 3; for example, 104 gives 12.
            if (type > 100 && type < 200)
            {
                pos.X = 45;
                pos.Y = -65;
                Geometry geom1 = new HumanGeomTNT(position + pos * Game1.Scaler1600, speed, 0, (type - 100) * 3);
                Level.StaticEnemyManager.geometries.Add(geom1);
                this.geometry.Add(geom1);
                this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo2);
            }

            // Codes 201 to 299 likewise carry a three-balloon TNT with (type - 200) * 3 and take
            // the short 105 timer.
            if (type > 200 && type < 300)
            {
                pos.X = 51;
                pos.Y = -106;
                Geometry geom1 = new HumanGeomBalon3TNT(position + pos * Game1.Scaler1600, speed, (type - 200) * 3);
                Level.StaticEnemyManager.geometries.Add(geom1);
                this.geometry.Add(geom1);
                this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo2);
                this.explosionType = 999;
                this.parts = true;
                this.timerDie = 105f;
            }

            if (undestr)
                this.sourceMain = new Rectangle(484, 876, 186, 51);

            // Only the left rectangle of the base is used, so the middle and right flags are
            // cleared before RectsAdd runs.
            this.midleRect = false;
            this.rightRect = false;
            this.hpLeft = 40;
            this.enemyScore = this.enemyScore = Game1.EnemyScore.s10;
            this.spellPower = 0.01f;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaMain);

            RectsAdd();

            // Without physics, every piece registered in this.geometry gets dontCheckBtm set;
            // types that spawned nothing leave the loop with no work.
            if (!this.enablePhysis)
            {
                for (int i = 0; i < this.geometry.Count; i++)
                {
                    this.geometry[i].dontCheckBtm = true;
                }
            }
        }

        /// <summary>
        /// Debris inherits the carrier's speed times 1000 in ss. A downward Y (positive in screen
        /// coordinates) is boosted by 1.1 and an upward one damped by 0.8. For example, speed (0.1,
        /// -0.05) gives ss (100, -40).
        /// </summary>
        public override void GoDamageLeft()
        {
            base.GoDamageLeft();

            ss.X = speed.X * 1000;
            if (speed.Y > 0)
                ss.Y = speed.Y * 1000 * 1.1f;
            else
                ss.Y = speed.Y * 1000 * 0.8f;

            // The returned rectangle is discarded; the lookup is made so that GetLastPlacement
            // reports this debris sprite's offset.
            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris1);
            Vector2 def2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // The first piece starts moving left and the piece added after it moves right; both
            // drift with ss.
            Level.StaticEnemyManager.decorObjects.Add(
                new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(
                    0,
                    Level.StaticEnemyManager,
                    position + def2,
                    new Vector2(Helper.Rand(-5f, -5f), Helper.Rand(3f, 5f)),
                    new Vector2(0f, 0f),
                    0f,
                    Helper.Rand(0.1f, -0.1f),
                    1.0f,
                    ss,
                    BasicLevelTexture.Humans.lulkaDebris1));

            BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris3);
            Vector2 def3 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Level.StaticEnemyManager.decorObjects.Add(
                new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(
                    0,
                    Level.StaticEnemyManager,
                    position + def3,
                    new Vector2(Helper.Rand(5f, 5f), Helper.Rand(3f, 5f)),
                    new Vector2(0f, 0f),
                    0f,
                    Helper.Rand(0.1f, -0.1f),
                    1.0f,
                    ss,
                    BasicLevelTexture.Humans.lulkaDebris3));

            // The third piece appears only when parts is set and the coin flip succeeds, so types
            // with parts false never produce it.
            if (parts && Helper.TrueOrFalse())
            {
                BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.lulkaDebris2);
                Vector2 def4 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                Level.StaticEnemyManager.decorObjects.Add(
                    new GameTest.GameObject.Objects.RandomObjects.RobotDebris.HumanAllDebris(
                        0,
                        Level.StaticEnemyManager,
                        position + def4,
                        new Vector2(Helper.Rand(2f, -2f), Helper.Rand(3f, 5f)),
                        new Vector2(0f, 0f),
                        0f,
                        Helper.Rand(0.1f, -0.1f),
                        1.0f,
                        ss,
                        BasicLevelTexture.Humans.lulkaDebris2));
            }
        }

        /// <summary>
        /// After the base explosion, plays the sound and starts the effect chain at the current
        /// position. The chain moves with the carrier's speed plus Level.additionalSpeedVect, both
        /// scaled by 1000. timerLeft is then set from timerDie, so the delay depends on the cargo
        /// type.
        /// </summary>
        protected override void ExplodeLeft()
        {
            base.ExplodeLeft();
            AudioManager.Play("sfx_explosion_generic_regular_1");
            this.chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanCargoLulkaChain, this.position, (this.speed * 1000f) + Level.additionalSpeedVect * 1000f);
            this.timerLeft = this.timerDie;
        }

        /// <summary>
        /// The glow fader advances only while the left rectangle is active, so the glows freeze
        /// once it is gone.
        /// </summary>
        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
            if (this.leftRect)
            {
                this.fader.Update(miliseconds);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            // Body and glows are drawn only while the left part is undamaged.
            if (!this.damagedLeft)
            {
                spriteBatch.Draw(this.texture, this.position, new Rectangle?(this.sourceMain), Color.White, 0f, Vector2.Zero, this.Scale, this.spriteEffects, 0f);
                // The two glow alphas run in opposite phase between 0.25 and 1: with fader.Alpha
                // at 0.2, glow1 gets 0.4 and glow2 gets 0.85.
                spriteBatch.Draw(this.texture, this.position + this.glow1Pos, new Rectangle?(this.glow1), Color.White * (0.25f + 0.75f * this.fader.Alpha), 0f, Vector2.Zero, this.Scale, this.spriteEffects, 0f);
                spriteBatch.Draw(this.texture, this.position + this.glow2Pos, new Rectangle?(this.glow2), Color.White * (0.25f + 0.75f * (1f - this.fader.Alpha)), 0f, Vector2.Zero, this.Scale, this.spriteEffects, 0f);
            }

            // Destructible carriers load the body sprite into the first shared flash slot, and the
            // base DrawFlash then renders it.
            if (!this.undestr)
            {
                Geometry.listOfDrawFlash[0].Init(this.texture, this.position, this.sourceMain, 0f, this.Scale, Vector2.Zero, SpriteEffects.None);
                base.DrawFlash(1, 1.15f);
            }
        }
    }
}
