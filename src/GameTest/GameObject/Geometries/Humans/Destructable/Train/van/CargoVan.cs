/*
 * Builds one destructible cargo wagon of a train. The constructor turns an integer type into a van
 * sprite and a set of cargo geometries (fliers, boxes, barrels, tanks, TNT, a balloon with TNT)
 * placed at fixed offsets above the van. Each cargo piece is registered with the level's static
 * enemy manager and is also kept in the van's own geometry list. The type also sets explosionType,
 * parts and timerDie. ExplodeLeft uses these to play an effect chain and sound or just start the
 * timer, and GoDamageLeft uses parts to decide whether to throw two debris pieces. Update runs the
 * glow fader only while the left rect is alive, and Draw pulses the two glows in opposite phase
 * over the body.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Geometries.Robots;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.GameObject.Geometries.Humans.Destructable.Train.van
{
    internal class HumanCargoVan : BasicVan
    {
        /// <summary>
        /// Drives the two glow pulses; Draw uses Alpha for glow1 and 1 - Alpha for glow2.
        /// </summary>
        Fader fader = new Fader();
        SpriteEffects spriteEffects = SpriteEffects.None;
        Texture2D texture;
        /// <summary>
        /// Copied into timerLeft by ExplodeLeft. It stays 300 unless the type sets it: 105 for case
        /// 4, case 6 and 201-299, and 305 for bonus, crate, sprite-only and barrel types.
        /// </summary>
        float timerDie = 300f;
        float Scale;
        /// <summary>
        /// Source rectangles of the two glow sprites; glow1 is replaced with a fixed rect when the
        /// van is undestructible.
        /// </summary>
        Rectangle glow1, glow2;
        Vector2 glow1Pos, glow2Pos;

        /// <summary>
        /// Barrel offsets for types 40-46, filled from the barrel count decoded out of a 4xy type.
        /// </summary>
        List<Vector2> barrelPos;
        /// <summary>
        /// Set only for the balloon variants (case 6 and 201-299); Update then forces
        /// geomOffsetable off every frame.
        /// </summary>
        private bool cantBeGeomOffsetable;

        /// <summary>
        /// 0 makes ExplodeLeft spawn the cargo-van effect chain and play a sound; any other value
        /// (999 here) only starts the timer.
        /// </summary>
        int explosionType;
        /// <summary>
        /// When true, GoDamageLeft spawns two van debris pieces.
        /// </summary>
        bool parts;
        HumanGeomBalon3TNT tmpg;

        /// <summary>
        /// 0-4 simple, 6- balon tnt, 10-15 болусы бонус, 20-23, 24-32 crates1-9, 33 tank white, 40-46 барелей и бочек
        /// +100 - сверху c4, +200 - c4  шарами
        /// 4xy: 40-46 тип, единицы - количество бочек
        /// </summary>

        public HumanCargoVan(Vector2 position, Vector2 speed, int type, bool undestr,BasicVan left)
            :base(position,speed,type,undestr,left)
        {
            // Body, glows and flash all draw from the level's shared geometry texture.
            texture = Core.Level.levelGeometryTexture;
            Scale = Game1.Scaler1600;
            IsNonAdditionalOffset = false;
            /// BOUND RECTS
            MainRect = new Rectangle(0, 10, 185, 20);
            // The collision rect is the fixed MainRect passed through the 1600-scale fix; only the
            // left rect is used, since middle and right are turned off before RectsAdd.
            BoundRectLeft = Helper.FixRect1600(MainRect);
            //GLOW
            glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoGlow1);
            // GetLastPlacement returns the placement recorded by the GetHumans call just before
            // it, so each placement read must directly follow its own lookup.
            glow1Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoGlow2);
            glow2Pos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // Each van gets a random pause and starting alpha, so neighbouring vans' glows do not
            // pulse in step.
            fader.Start(0.01f, true, 500, 500);
            fader.waitPause = Helper.Rand(0f, 500f);
            fader.Alpha = Helper.Rand(0f, 1f);

            int cargoType = 1;
            // Decodes the 4xy barrel form. For example, 432 gives cargoType 2 and type 43, which
            // means two barrels of subtype 3. A plain 40-46 keeps cargoType 1, which means one
            // barrel.
            if (type > 399) { cargoType = type % 10; type /= 10; }
            // Only this.position moves up. The cargo below is placed from the constructor
            // parameter position, which shadows the field, so offsets are measured from the
            // unshifted spot.
            this.position += new Vector2(0, -18) * Game1.Scaler1600;
            Vector2 offset;
            Geometry tmpgeom;

            // Each case picks the cargo, the sprite and the explosion settings. Types 101-299
            // match no case here and are handled by the blocks after the switch.
            switch (type)
            {
                case 0:
                    offset.X = 45; offset.Y = -36;
                    // Each piece is added both to the level's static enemy manager and to this
                    // van's geometry list.
                    tmpgeom = new HumanGeomFly(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    offset.X = 115; offset.Y = -36;
                    tmpgeom = new HumanGeomFly(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);

                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                    explosionType = 0;
                    parts = true;

                    break;
                case 1:
                    offset.X = 45f; offset.Y = -41f;
                    tmpgeom = new HumanGeomBox(position + offset * Scale, speed, 0, 0,0 );
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    offset.X = 55; offset.Y = -77;
                    tmpgeom = new HumanGeomFly(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    offset.X = 105; offset.Y = -77;
                    tmpgeom = new HumanGeomFly(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                    enablePhysis = true;
                    explosionType = 0;
                    parts = true;

                    break;
                case 2:
                    offset.X = 29; offset.Y = -61;
                    tmpgeom = new HumanGeomTankExp(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                    explosionType = 999;
                    parts = false;
                    break;
                case 3:

                    offset.X = 35; offset.Y = -36;
                    // The fourth constructor argument is the piece's subtype; barrels here use 2.
                    tmpgeom = new HumanGeomBarrel(position + offset * Scale, speed, 0, 2, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    offset.X = 120; offset.Y = -36;
                    tmpgeom = new HumanGeomBarrel(position + offset * Scale, speed, 0, 2, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                    explosionType = 999;
                    parts = false;
                    enablePhysis = false;
                    break;
                case 4:
                    offset.X = 45; offset.Y = -41;
                    tmpgeom = new HumanGeomBox(position + offset * Scale, speed, 0, 3, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                    explosionType =999;
                    parts = true;
                    timerDie = 105;
                    break;
                case 5:
                    // Barrels are laid out yoba (28) units apart along X: 20, then 48, 76 and 104
                    // for the three middle ones, then 132 for the last.
                    int yoba = 28;
                    offset.X = 20; offset.Y = -33;
                    tmpgeom = new HumanGeomBarrel(position + offset * Scale, speed, 0, 2, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);

                    int exp = (int)Helper.Rand(0f, 6f);
                    if (exp == 2) exp = (int)Helper.Rand(0f, 6f); if (exp == 2) exp = 0;

                    for (int i = 0; i < 3; i++)
                    {
                        offset.X+=yoba;
                        HumanGeomBarrel barrel = new HumanGeomBarrel(position + offset * Scale, speed, 0, 0, 0);
                        Core.Level.StaticEnemyManager.geometries.Add(barrel);
                        geometry.Add(barrel);
                        // Only the three middle barrels get noexp; the two end barrels, subtype 2,
                        // do not.
                        barrel.noexp = true;

                    }
                    offset.X += yoba;
                    tmpgeom = new HumanGeomBarrel(position + offset * Scale, speed, 0, 2, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);


                    offset.X = 33; offset.Y = -70;
                    tmpgeom = new HumanGeomFly(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    offset.X = 116; offset.Y = -70;
                    tmpgeom = new HumanGeomFly(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                    enablePhysis = true;
                    explosionType = 999;
                    parts = false;
                    break;
                case 6:
                    offset.X = 51; offset.Y = -106;

                    // Kept in the tmpg field rather than the local tmpgeom.
                    tmpg = new HumanGeomBalon3TNT(position + offset * Scale, speed, 0);
                    tmpg.isEffectSpeeded = true;

                    Core.Level.StaticEnemyManager.geometries.Add(tmpg);
                    geometry.Add(tmpg);

                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo1);
                    cantBeGeomOffsetable = true;
                    explosionType = 999;
                    parts = true;
                    timerDie = 105;
                    break;
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    offset.X = 45; offset.Y = -41;
                    // Bonus box subtype is type - 10, so 10-15 map to 0-5.
                    tmpgeom = new HumanGeomBonusBox(position + offset * Scale, speed, 0, type-10, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    explosionType = 0;
                    parts = true;
                    timerDie = 305;
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo3);
                    break;
                case 20:
                case 21:
                case 22:
                case 23:
                    // No cargo is spawned; the sprite is picked by casting 610 + (type - 20) to
                    // the Humans enum, so type 22 reads entry 612.
                    sourceMain = BasicLevelTexture.GetHumans( (BasicLevelTexture.Humans)(610+type-20));
                    explosionType = 0;
                    parts = true;
                    timerDie = 305;
                    break;
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                    offset.X = 45; offset.Y = -41;
                    // Crate subtype is type - 24, so 24-32 map to 0-8.
                    tmpgeom = new HumanGeomBox(position + offset * Scale, speed, 0, type - 24, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo4);
                    explosionType = 0;
                    parts = true;
                    timerDie = 305;
                    break;
                case 33:
                    offset.X = 29; offset.Y = -61;
                    tmpgeom = new HumanGeomTank(position + offset * Scale, speed, 0, 0, 0);
                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                    geometry.Add(tmpgeom);
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo4);
                    explosionType = 0;
                    parts = true;
                    break;
                case 40:
                case 41:
                case 42:
                case 43: case 44: case 45: case 46:
                    barrelPos = new List<Vector2>(4);
                    offset.Y = -36;
                    // cargoType 1-4 gives that many evenly spread barrel slots at Y -36. Any other
                    // count leaves the list empty, so no barrels are spawned.
                    switch (cargoType)
                    {
                        case 1:
                            barrelPos.Add(new Vector2(77, offset.Y));
                            break;
                        case 2:
                            barrelPos.Add(new Vector2(64, offset.Y));
                            barrelPos.Add(new Vector2(94, offset.Y));
                            break;
                        case 3:
                            barrelPos.Add(new Vector2(45, offset.Y));
                            barrelPos.Add(new Vector2(77, offset.Y));
                            barrelPos.Add(new Vector2(112, offset.Y));
                            break;
                        case 4:
                            barrelPos.Add(new Vector2(32, offset.Y));
                            barrelPos.Add(new Vector2(64, offset.Y));
                            barrelPos.Add(new Vector2(94, offset.Y));
                            barrelPos.Add(new Vector2(125, offset.Y));
                            break;
                    }
                    // 40, 41, 43 and 44 spawn barrels of subtype type - 40. 42 spawns smoking
                    // pieces of subtype 0, and 45 spawns smoking pieces of subtype 1.
                    switch (type)
                    {
                        case 40:
                        case 41:
                        case 43:
                        case 44:
                            for (int i = 0; i < barrelPos.Count; i++)
                            {
                             tmpgeom = new HumanGeomBarrel(position + barrelPos[i] * Scale, speed, 0, type - 40, 0);
                                Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                                geometry.Add(tmpgeom);
                            }
                            break;
                        case 42:
                            for (int i = 0; i < barrelPos.Count; i++)
                            {
                                tmpgeom = new HumanGeomSmoking(position + barrelPos[i] * Scale, speed, 0, 0, 0);
                                Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                                geometry.Add(tmpgeom);
                            }
                            break;
                        case 45:
                            for (int i = 0; i < barrelPos.Count; i++)
                            {
                               
                                    tmpgeom = new HumanGeomSmoking(position + barrelPos[i] * Scale, speed, 0, 1, 0);
                                    Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                                    geometry.Add(tmpgeom);
                 
                            }
                            break;
                    }
                    sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo4);
                    explosionType = 0;
                    parts = true;
                    timerDie = 305;
                    break;
            }

            /// TNT BOX ON TOP
            if (type > 100 && type < 200)
            {
                offset.X = 45; offset.Y = -65;
                tmpgeom = new HumanGeomTNT(position + offset * Scale, speed, 0, (type - 100) * 3, 0);
                Core.Level.StaticEnemyManager.geometries.Add(tmpgeom);
                geometry.Add(tmpgeom);

                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo2);
            }
            /// BUOLON + 3 TNT BOX
            if (type > 200 && type < 300)
            {
                offset.X = 51; offset.Y = -106;
                tmpg = new HumanGeomBalon3TNT(position + offset * Scale, speed, (type - 200) * 3);
                Core.Level.StaticEnemyManager.geometries.Add(tmpg);
                geometry.Add(tmpg);
                tmpg.isEffectSpeeded = true;
                sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargo2);
                explosionType = 999;
                parts = true;
                timerDie = 105;
                cantBeGeomOffsetable = true;

            }


            lightingPos.X = -5 * Game1.Scaler1600;
            // The next wagon is attached one sprite width to the right. This is read before the
            // undestructible branch swaps sourceMain, so it uses the cargo sprite's width.
            nextVagonPos.X = sourceMain.Width * Game1.Scaler1600;
            nextVagonPos.Y = 0;

            // Undestructible vans swap to a fixed body and glow1 source with glow1 at a fixed
            // scaled offset; glow2 keeps its cargo-van values.
            if (undestr)
            {
                sourceMain = new Rectangle(484,876,186,51);
                glow1 = new Rectangle(515, 509, 25, 25);
                glow1Pos = new Vector2(14, 11) * Game1.Scaler1600;

            }
            midleRect = false;
            rightRect = false;
            hpLeft = 50;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            // Called after middle and right rects are disabled, so only the left rect is
            // registered.
            RectsAdd();
        }

        public override void GoDamageLeft()
        {
            {
                base.GoDamageLeft();
                // Each GetHumans call records the debris piece's placement, which the next line
                // reads. The first piece gets a leftward X velocity of 0 to -5 and the second a
                // rightward one of 0 to 5.
                if (parts)
                {
                    Rectangle temp = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris1);
                    Vector2 offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.decorObjects.Add(
                            new HumanAllDebris(0, Core.Level.StaticEnemyManager, 
                                position + offset,
                                new Vector2(Helper.Rand(0f, -5), Helper.Rand(-5f, 5)),
                                new Vector2(0, 0), 0  , Helper.Rand(.1f, -.1f), 1,
                                speed * 1000, BasicLevelTexture.Humans.vanCargoDebris1, 0));

                     temp = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.vanCargoDebris2);
                    offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                    Core.Level.StaticEnemyManager.decorObjects.Add(
                            new HumanAllDebris(0, Core.Level.StaticEnemyManager,
                                position + offset,
                                new Vector2(Helper.Rand(0f, 5), Helper.Rand(-5f, 5)),
                                new Vector2(0, 0), 0, Helper.Rand(.1f, -.1f), 1,
                                speed * 1000, BasicLevelTexture.Humans.vanCargoDebris2, 0));
                }
            }
        }

        protected override void ExplodeLeft()
        {
            {
                base.ExplodeLeft();
                // Both branches start timerLeft from timerDie. Only type 0 also spawns the effect
                // chain, moving at (speed + level additional speed) * 1000, and plays the
                // explosion sound.
                switch (explosionType)
                {
                    case 0:

                        chain = Game1.effectManager.CreateChain(EffectManager.Chain.HumanCargoVanChain, position, speed * 1000 + Core.Level.additionalSpeedVect * 1000);
                        AudioManager.Play("sfx_explosion_generic_regular_1");
                        timerLeft = timerDie;
                        break;
                    default:
                        timerLeft = timerDie;
                        break;
                }
            }
        }



        public override void Update(float miliseconds)
        {
            // Applied every frame before base.Update for the balloon variants.
            if (cantBeGeomOffsetable) geomOffsetable = false;

            base.Update(miliseconds);
            // The glow pulse stops advancing once the left rect is gone.
            if (leftRect)
                fader.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            // Body and glows are drawn only until the left part is damaged. At fader alpha 0.5
            // both glows get 0.725. At alpha 0 glow1 gets 0.35 and glow2 gets 1.1.
            if (!damagedLeft)
            {
                spriteBatch.Draw(texture, position, sourceMain, Color.White, 0,
                    Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, position + glow1Pos, glow1, Color.White * (0.35f + 0.75f * fader.Alpha), 0,
                Vector2.Zero, Scale, spriteEffects, 0f);
                spriteBatch.Draw(texture, position + glow2Pos, glow2, Color.White * (0.35f + 0.75f * (1-fader.Alpha)), 0,
                    Vector2.Zero, Scale, spriteEffects, 0);
            }

            // Destructible vans load the body sprite into the first shared flash slot before
            // DrawFlash draws it.
            if (!undestr)
            {
                Geometry.listOfDrawFlash[0].Init(texture, position, sourceMain, 0, Scale, Vector2.Zero, SpriteEffects.None);
                DrawFlash(1, 1.15f);
            }


        }
    }
}
