/*
 * Runs a large robot base boss: the constructor lays out twenty sprite parts and nine hit modules
 * from the robot atlas, Update drives a two-stage entry and per-frame animation, and DamageCheck
 * turns falling Health into staged visible damage. On the first Update the boss spawns five mount
 * enemies into the enemy manager and creates its ray weapons. MoveAll then shifts the position,
 * sprite parts, hit modules and first mount by speed*dts, and UpdateBoundShip copies the result
 * into the rectangles. DamageCheck advances damageState one step per call as Health passes
 * thresholds, calling SpawnDamagePoint to reveal overlays. At 500 it sets state 8, which Update
 * picks up to run a timed wreck sequence once before moving to state 9.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Weapons.EnemyWeapons;
using GameTest.Core; 
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.ParticleSys.MySystem.Chain_Profiles;
#endregion

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// The base-class ship list serves as the nine hit zones, and Health thresholds stage the
    /// damage.
    /// </summary>
    class RobotBaseBoss : ComplexEnemy
    {
        /// <summary>
        /// Movement phase. STATE0 and STATE1 each run one mover, and Update has no branch for
        /// STATE2, so in STATE2 speed.Y keeps whatever moverY.Update last returned.
        /// </summary>
        private BossState State = BossState.STATE0;
        private BossSubState SubState = BossSubState.STATE0;

        private LogicMover moverX, moverY;

        /// <summary>
        /// True while the current movement state still has to start its mover. It is cleared after
        /// StartMover and set again on each state change, so every state starts its mover exactly
        /// once.
        /// </summary>
        private bool preState = true;

        /// <summary>
        /// Receives the mounts spawned on the first Update and is passed to the mount types that
        /// need it.
        /// </summary>
        private EnemyManager manager;
        Enemy cannon1;
        /// <summary>
        /// Mount type codes passed to CreateCannon; the constructor sets them to 3, 3, 3, 31, 31.
        /// </summary>
        int slot1;
        /// <summary>
        /// World position of the mount, built in the constructor from its Base2Slot atlas entry. Of
        /// the five mount positions, MoveAll advances only posCannon1.
        /// </summary>
        Vector2 posCannon1;

        Enemy cannon2;
        int slot2;
        Vector2 posCannon2;

        Enemy cannon3;
        int slot3;
        Vector2 posCannon3;

        Enemy cannon4;
        int slot4;
        Vector2 posCannon4;

        Enemy cannon5;
        int slot5;
        Vector2 posCannon5;

        /// <summary>
        /// Main ray. Update feeds it GetRayPosition each frame and lets it fire only under the
        /// conditions checked there.
        /// </summary>
        BlindWeapon ray;
        Vector2 rayposition;             

        /// <summary>
        /// Mount rays. Of these, only ray1 is updated, and only while cannon1 is not collisioned.
        /// </summary>
        BlindWeapon ray1;
        BlindWeapon ray2;
        Vector2 rayPos2;
        BlindWeapon ray3;
        Vector2 rayPos3;
        BlindWeapon ray4;
        Vector2 rayPos4;
        BlindWeapon ray5;
        Vector2 rayPos5;

        Vector2 rayPos1 = new Vector2(0f,100f);

        SpriteEffects spriteEffect = SpriteEffects.None;

        /// <summary>
        /// Per-second rotation increments, in radians as SpriteBatch.Draw takes them, for gears 10
        /// and 11. The opposite signs spin them in opposite directions, and the wreck sequence
        /// slows them to 0.5 and -0.09.
        /// </summary>
        float rotationSpeed1 = 2.5f;
        float rotationSpeed2 = -2.5f;


        /// <summary>
        /// Source rectangles on the geometry texture for the intact hull (gear 6) and the damaged
        /// hull overlay (gear 12). The intact hull's size also sets Width and Height.
        /// </summary>
        Rectangle baseMain = new Rectangle(    0,0,368,703);
        Rectangle baseMainDamage = new Rectangle(380,   0,348,484);

        /// <summary>
        /// Scratch rectangle reused to read each mount slot entry in the constructor.
        /// </summary>
        Rectangle slot = new Rectangle();

        /// <summary>
        /// Damage particle effects on the hull. Their velocities follow speed each frame, and
        /// DieByCrash destroys them.
        /// </summary>
        List<BaseEf> damageEffects;
        /// <summary>
        /// Twenty sprite parts drawn in index order. Parts 0 to 11 are visible from the start;
        /// parts 12 to 19 are damage overlays revealed later.
        /// </summary>
        List<ShipGears> gears;

        /// <summary>
        /// Patch drawn in place of gear 3: the 21x19 cell below is stretched by (7.5, 9) and placed
        /// at (150, 200) from position, with all values scaled by Scaler1600.
        /// </summary>
        Vector2 scaleFon = new Vector2(7.5f, 9f) * Game1.Scaler1600;
        Rectangle sourceFon = new Rectangle(1905, 173, 21, 19);
        Vector2 posFon = new Vector2(150f, 200f) * Game1.Scaler1600;

        /// <summary>
        /// Alpha sources for the animation. faderGlow lights gears 7 to 9, faderBrain pulses gear 1
        /// and so gates the main ray, and the two slider faders move gears 5 and 4.
        /// </summary>
        FaderS faderGlow, faderBrain, faderSlider, faderSlider2;

        /// <summary>
        /// Particle chain created when Health reaches 500. Update only uses it in damageState 8,
        /// after it exists.
        /// </summary>
        BasicChain chain;

        /// <summary>
        /// Displacement for the current frame, applied by MoveAll to every moving part.
        /// </summary>
        Vector2 offset;
        /// <summary>
        /// Values 0 to 7 count the Health thresholds passed. 8 means the collapse at 500 has
        /// started, and 9 means the wreck sequence in Update has run.
        /// </summary>
        int damageState = 0;

        /// <summary>
        /// Seconds spent in damageState 8; the wreck sequence runs once this exceeds 1.85.
        /// </summary>
        float timeDmg = 0;

        /// <summary>
        /// Offset from an overlay gear's position to where SpawnDamagePoint places its explosion
        /// and damage effects.
        /// </summary>
        Vector2 slide = new Vector2();

        /// <summary>
        /// Converts the design-space spawn point to screen space (Left/Top plus value*SCALE) and
        /// scales Scale by window width over 1600. At an 800-pixel window, for example, Scale is
        /// halved, so every atlas offset and module size below is halved too.
        /// </summary>
        public RobotBaseBoss(EnemyManager enemyManager, BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            this.manager = enemyManager;
            gears = new List<ShipGears>();
            ship = new List<ShipModule>();
            damageEffects = new List<BaseEf>();

            texture = Level.levelShips;

            Scale = Scale * Game1.windowWidth / 1600f;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            // Atlas entries are read in a fixed order: 97 to 116 for the twenty sprite parts, then
            // 117 to 125 for the nine hit modules.
            int i1 = 97;
            for (int i = 0; i < 20; i++)
            {
                gears.Add(new ShipGears());

                // The GetLast* reads that follow are used as belonging to this GetRobots lookup,
                // so the call must stay before them.
                gears[i].source = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i1 + i));

                gears[i].position = position + BasicLevelTexture.GetLastPlacement * Scale;
                gears[i].origin = BasicLevelTexture.GetLastOrigin;
                gears[i].rotation = BasicLevelTexture.GetLastRotation;
                gears[i].texture = Level.levelShips;

                // Parts 12 to 19 start hidden because they are damage overlays.
                if (i >= 12) gears[i].isDrawable = false;
            }

            // Gear 6 becomes the intact hull and gear 12 the damaged hull, both drawn from the
            // geometry texture instead of the ship atlas.
            gears[6].texture = gears[12].texture = Level.levelGeometryTexture;
            gears[6].source = baseMain;
            gears[12].source = baseMainDamage;

            i1 += 20;
            for (int i = 0; i < 9; i++)
            {
                ship.Add(new ShipModule());
                // The atlas rectangle holds the module's unscaled offset and size. The lines below
                // scale it and add the boss position, and copy the corner into position so MoveAll
                // can move it as a float.
                ship[i].boundRect = BasicLevelTexture.GetRobots((BasicLevelTexture.Robots)(i1 + i));
                ship[i].boundRect.X = (int)(position.X + (ship[i].boundRect.X * Scale));
                ship[i].position.X = ship[i].boundRect.X;
                ship[i].boundRect.Y = (int)(position.Y + (ship[i].boundRect.Y * Scale));
                ship[i].position.Y = ship[i].boundRect.Y;

                ship[i].boundRect.Width = (int)(ship[i].boundRect.Width * Scale);
                ship[i].boundRect.Height = (int)(ship[i].boundRect.Height * Scale);
            }

            // Extra offsets for the two sliding parts. Update rebuilds their Y each frame from
            // these same 78 and 338 bases, so any change must be made in both places.
            gears[4].position.X += 174f * Scale;
            gears[4].position.Y += 78f * Scale;

            gears[5].position.X += 75f * Scale;
            gears[5].position.Y += 338f * Scale;


            // The size comes from the intact hull: 368x703 atlas pixels times Scale.
            Width = (int)(gears[6].source.Width * Scale);
            Height = (int)(gears[6].source.Height * Scale);

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            // Each mount uses only the X/Y of its Base2Slot entry, scaled and added to the
            // position; the rectangle size is ignored.
            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2Slot1);
            posCannon1.X = position.X + (slot.X) * Scale;
            posCannon1.Y = position.Y + (slot.Y) * Scale;

            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2Slot2);
            posCannon2.X = position.X + (slot.X) * Scale;
            posCannon2.Y = position.Y + (slot.Y) * Scale;

            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2Slot3);
            posCannon3.X = position.X + (slot.X) * Scale;
            posCannon3.Y = position.Y + (slot.Y) * Scale;
            
            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2Slot4);
            posCannon4.X = position.X + (slot.X) * Scale;
            posCannon4.Y = position.Y + (slot.Y) * Scale;

            slot = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2Slot5);
            posCannon5.X = position.X + (slot.X) * Scale;
            posCannon5.Y = position.Y + (slot.Y) * Scale;

            faderGlow = new FaderS();
            faderBrain = new FaderS();
            faderSlider = new FaderS();
            faderSlider2 = new FaderS();

            color = Color.White;

            // With codes 3 and 31, CreateCannon builds three plasma cannons and two flipped plasma
            // cannons.
            slot1 = 3;
            slot2 = 3;
            slot3 = 3;
            slot4 = 31;
            slot5 = 31;

            drawLevel = 1;

            // DamageCheck's thresholds run down from 950 to 500 against this starting value.
            Health = 1000;

            enemyScore = Game1.EnemyScore.s0;

            spellPower = 0.05f;

            moverX = new LogicMover();
            moverY = new LogicMover();
        }

        /// <summary>
        /// Per frame, runs one-time setup, entry movement, part movement, animation, weapon updates
        /// and, after the collapse, the timed wreck sequence. The setup block must come first,
        /// because the mounts and rays it creates are used further down on every frame.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                faderGlow.Start(10, true, 2.5f, 1.5f, 0, 1);
                faderBrain.Start(0.25f, true, 3f, 5, 0, 1);

                faderSlider.Start(0.5f, true, 0);
                faderSlider2.Start(0.5f, true, 0);

                cannon1 = CreateCannon(slot1, posCannon1);
                // A null result from CreateCannon, which comes from an unknown code, is not added
                // to the manager.
                if (cannon1 != null) manager.enemies.Add(cannon1);
                cannon2 = CreateCannon(slot2, posCannon2);
                if (cannon2 != null) manager.enemies.Add(cannon2);
                cannon3 = CreateCannon(slot3, posCannon3);
                if (cannon3 != null) manager.enemies.Add(cannon3);
                cannon4 = CreateCannon(slot4, posCannon4);
                if (cannon4 != null) manager.enemies.Add(cannon4);
                cannon5 = CreateCannon(slot5, posCannon5);
                if (cannon5 != null) manager.enemies.Add(cannon5);

                ray = new BlindWeapon(bulletManager, GetRayPosition(), 1, Game1.Ownership.Enemy, 60);
                ray1 = new BlindWeapon(bulletManager, posCannon1, 1, Game1.Ownership.Enemy, 20);
                ray2 = new BlindWeapon(bulletManager, posCannon2, 1, Game1.Ownership.Enemy, 20);
                ray3 = new BlindWeapon(bulletManager, posCannon3, 1, Game1.Ownership.Enemy, 20);
                ray4 = new BlindWeapon(bulletManager, posCannon4, 1, Game1.Ownership.Enemy, 20);
                ray5 = new BlindWeapon(bulletManager, posCannon5, 1, Game1.Ownership.Enemy, 20);

                startState = false;
            }

            cb += dts;

            // Entry phase one: a short mover over 10*Scaler1600 units, whose output replaces
            // speed.Y each frame until isMoveEnd.
            if (State == BossState.STATE0)
            {
                if (preState)
                {
                    moverY.StartMover(0, position.Y, 10 * Game1.Scaler1600, 20 * Game1.SCALE, 10 * Game1.SCALE);
                    preState = false;
                }
                else
                {
                    speed.Y = moverY.Update(dts);

                    if (moverY.isMoveEnd)
                    {
                        State = BossState.STATE1;
                        // The STATE1 check below is a separate if, so on the frame STATE0 ends,
                        // the next mover starts in the same Update.
                        preState = true;
                    }
                }
            }
            if (State == BossState.STATE1)
            {
                if (preState)
                {
                    // Entry phase two: a longer mover over 300*Scaler1600 units. When it ends,
                    // State becomes STATE2.
                    moverY.StartMover(0, position.Y, 300 * Game1.Scaler1600, 50 * Game1.SCALE, 10 * Game1.SCALE);
                    preState = false;
                }
                else
                {
                    speed.Y = moverY.Update(dts);

                    if (moverY.isMoveEnd)
                    {
                        State = BossState.STATE2;
                        preState = true;
                    }
                }
            }

            // Movement is applied after speed is set, and the rectangles are synced after
            // movement, so collisions use this frame's position.
            MoveAll(dts);
            UpdateBoundShip();

            


            // Rotation grows without bound; only the per-frame rate is controlled.
            gears[10].rotation += rotationSpeed1 * dts;
            gears[11].rotation += rotationSpeed2 * dts;

            faderGlow.Update(dts);
            faderBrain.Update(dts);
            faderSlider.Update(dts);
            faderSlider2.Update(dts);

            // Color * float scales all four channels, so gear 1 fades as faderBrain.Alpha rises.
            // With a white color and alpha 0.5, for example, A is about 127.
            gears[1].color = color * (1 - faderBrain.Alpha);

            gears[9].color = gears[8].color = gears[7].color = color * faderGlow.Alpha;

            // The slides are rebuilt from position rather than accumulated, which replaces the Y
            // that MoveAll advanced; X still comes from MoveAll. With faderSlider2.Alpha at 0.5,
            // gear 4 sits at position.Y + (78 + 158.5) * Scale.
            gears[4].position.Y = position.Y + 78f * Scale + 317f * Scale * faderSlider2.Alpha;
            gears[5].position.Y = position.Y + 338f * Scale + 170f * Scale * faderSlider.Alpha;

            for (int i = 0; i < damageEffects.Count; i ++)
            {
                // Damage effects travel with the hull by taking its speed.
                damageEffects[i].SetParticlesVel(speed);
            }

            // The mounts are separate enemies, so they are moved by handing them the boss's speed
            // each frame.
            cannon1.SetSpeed(speed);
            cannon2.SetSpeed(speed);
            cannon3.SetSpeed(speed);
            cannon4.SetSpeed(speed);
            cannon5.SetSpeed(speed);

            if (!cannon1.isCollisioned)
            {
                ray1.Update(dts, posCannon1, playerPosition, true);
            }
            
            // The main ray fires while the boss is on screen, gear 1 has faded below alpha 150 and
            // the collapse has not started. With a white color, the alpha condition means
            // faderBrain.Alpha above about 0.41. Otherwise the ray is still updated, with firing
            // off.
            if (IsOnScreen && gears[1].color.A < 150 && damageState != 8 && damageState != 9)
            {
                ray.Update(dts, GetRayPosition(), playerPosition, true);
            }
            else
            {
                ray.Update(dts, GetRayPosition(), playerPosition, false);
            }

            // Collapse phase: the chain follows the hull until 1.85 seconds pass, then the wreck
            // sequence runs once and damageState moves to 9, so this block stops matching.
            if (damageState == 8)
            {
                chain.SetParticlePosition(position);

                timeDmg += dts;
                if (timeDmg > 1.85f)
                {
                    rotationSpeed1 = 0.5f; 
                    rotationSpeed2 = -0.09f;

                    faderGlow.StopOut();
                    faderBrain.StopOut();

                    gears[12].isDrawable = true;
                    // Each remaining overlay is revealed on a coin flip. These lines only set
                    // true, so overlays already shown by SpawnDamagePoint stay shown.
                    if (Helper.TrueOrFalse()) gears[13].isDrawable = true;
                    if (Helper.TrueOrFalse()) gears[14].isDrawable = true;
                    if (Helper.TrueOrFalse()) gears[15].isDrawable = true;
                    if (Helper.TrueOrFalse()) gears[16].isDrawable = true;
                    if (Helper.TrueOrFalse()) gears[17].isDrawable = true;
                    if (Helper.TrueOrFalse()) gears[18].isDrawable = true;
                    if (Helper.TrueOrFalse()) gears[19].isDrawable = true;

                    //все увечные точки
                    timeDmg = 0;
                    damageState = 9;

                    // The fifth argument falls by 10 per existing damage effect and is recomputed
                    // before each call. With 3 effects, for example, the first call gets 100 - 30
                    // + 50 = 120, and the next gets 70 unless the first call grew the list.
                    int random = 100 - damageEffects.Count * 10 + 50;
                    // The lookup result is discarded; the call is there so that GetLastPlacement
                    // below refers to this damage point.
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2DamagaPoint1);
                    RandomDamage.RandomDamageRobots(damageEffects,
                        BasicLevelTexture.GetLastPlacement * Scale + position,
                        speed, 1, random, -1);

                    random = 100 - damageEffects.Count * 10;
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2DamagaPoint2);
                    RandomDamage.RandomDamageRobots(damageEffects,
                        BasicLevelTexture.GetLastPlacement * Scale + position,
                        speed, 1.25f, random, -1);

                    random = 100 - damageEffects.Count * 10;
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2DamagaPoint3);
                    RandomDamage.RandomDamageRobots(damageEffects,
                        BasicLevelTexture.GetLastPlacement * Scale + position,
                        speed, 1, random, -1);

                    random = 100 - damageEffects.Count * 10;
                    BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Base2DamagaPoint4);
                    RandomDamage.RandomDamageRobots(damageEffects,
                        BasicLevelTexture.GetLastPlacement * Scale + position,
                        speed, 1, random, -1);

                    // Wreck colouring: gears 2 and 3 go black, and the sliding parts 4 and 5 go
                    // red.
                    gears[2].color = Color.Black;
                    gears[3].color = Color.Black;

                    gears[4].color = Color.Red;
                    gears[5].color = Color.Red;
                }
            }
        }

        /// <summary>
        /// Draws gears in list order, so higher indices cover lower ones, with the hull at 6 under
        /// overlays 12 to 19. Hidden gears are skipped, and gear 3 is replaced by the stretched
        /// white patch drawn at posFon from position.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
           for (int i = 0; i < gears.Count; i++)
           {
               if (gears[i].isDrawable)
               {
                   if (i != 3)
                       spriteBatch.Draw(gears[i].texture, gears[i].position, gears[i].source,
                       gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                   else
                       spriteBatch.Draw(gears[i].texture, posFon + this.position, sourceFon,
                            Color.White, 0, Vector2.Zero, scaleFon, SpriteEffects.None, 0);
               }
           }
        }

        /// <summary>
        /// Adds speed*dts to the position, the first mount, every gear and every hit module. With
        /// speed.Y 50 and dts 0.02, for example, everything moves down 1 unit. UpdateBoundShip must
        /// follow to carry this into the rectangles.
        /// </summary>
        private void MoveAll(float dts)
        {
            offset = speed * dts;
            position += offset;
            posCannon1 += offset;
            for (int i = 0; i < gears.Count; i++)
            {
                gears[i].position += offset;
            }

            for (int i = 0; i < ship.Count; i++)
                ship[i].position += offset;
        }
    
        /// <summary>
        /// Copies the float positions into the integer rectangles by truncation. The sizes stay as
        /// the constructor set them.
        /// </summary>
        private void UpdateBoundShip()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }

        /// <summary>
        /// Reacts to a hit on module i by playing a sound, spawning explosion and damage effects at
        /// an offset from the matching overlay gear, marking the module damaged and showing the
        /// overlay. Modules 0 and 1 share gear 13, and 7 and 8 share gear 19, so a hit on either
        /// one marks both.
        /// </summary>
        private void SpawnDamagePoint(int i)
        {
            // An already damaged module produces nothing, so repeated hits on it add no effects.
            if (!ship[i].isDamaged)
            {
                AudioManager.Play("sfx_explosion_generic_regular_1");

                // This default offset is used only by cases 7 and 8, which set none of their own.
                slide = new Vector2(30,55) * Scale;
                switch (i)
                {
                    case 0:
                    case 1:
                        slide = new Vector2(35, 55) * Scale;
                        RandomDamage.RandomExplosionRobots(gears[13].position + slide, speed, 1, 
                            true, true, false, false);
                        RandomDamage.RandomDamageRobots(damageEffects, gears[13].position + slide, speed, 1, 40, -1);

                        ship[0].isDamaged = true;
                        ship[1].isDamaged = true;
                        gears[13].isDrawable = true;
                        break;
                    case 2:
                        slide = new Vector2(25, 60) * Scale;
                        RandomDamage.RandomExplosionRobots(gears[14].position + slide, speed, 1,
                            true, true, false, false);
                        RandomDamage.RandomDamageRobots(damageEffects, gears[14].position + slide, speed, 1, 40, -1);

                        ship[2].isDamaged = true;
                        gears[14].isDrawable = true;
                        break;
                    case 3:

                        // Module 3 gets an extra damage effect at a second offset before its
                        // explosion.
                        slide = new Vector2(82, 78) * Scale;
                        RandomDamage.RandomDamageRobots(damageEffects, gears[15].position + slide, speed, 0.75f, 40, -1);

                        slide = new Vector2(38, 60) * Scale;
                        RandomDamage.RandomExplosionRobots(gears[15].position + slide, speed, 1,
                            true, true, false, false);

                        RandomDamage.RandomDamageRobots(damageEffects, gears[15].position + slide, speed, 1.1f, 40, -1);

                        ship[3].isDamaged = true;
                        gears[15].isDrawable = true;
                        break;
                    case 4:
                        // Module 4 only shows its overlay; the sound above still plays, but no
                        // effects are spawned.
                        ship[4].isDamaged = true;
                        gears[16].isDrawable = true;
                        break;
                    case 5:
                        slide = new Vector2(65, 50) * Scale;
                        RandomDamage.RandomExplosionRobots(gears[17].position + slide, speed, 1, 
                            true, true, false, false);
                        RandomDamage.RandomDamageRobots(damageEffects, gears[17].position + slide, speed, 1, 40, -1);

                        ship[5].isDamaged = true;
                        gears[17].isDrawable = true;
                        break;
                    case 6:
                        slide = new Vector2(27, 37) * Scale;
                        RandomDamage.RandomExplosionRobots(gears[18].position + slide, speed, 1,
                            true, true, false, false);
                        RandomDamage.RandomDamageRobots(damageEffects, gears[18].position + slide, speed, 1, 40, -1);

                        ship[6].isDamaged = true;
                        gears[18].isDrawable = true;
                        break;
                    case 7:
                    case 8:
                        RandomDamage.RandomExplosionRobots(gears[19].position + slide, speed, 1,
                            true, true, false, false);
                        RandomDamage.RandomDamageRobots(damageEffects, gears[19].position + slide, speed, 1, 40, -1);

                        ship[7].isDamaged = true;
                        ship[8].isDamaged = true;
                        gears[19].isDrawable = true;
                        break;

                }
            }
        }

        /// <summary>
        /// Takes the hit module index and advances damageState by at most one step per call, each
        /// step needing Health at or below its threshold (950, 900, 850, 800, 700, 650, 600, then
        /// 500). A hit from 1000 to 820, for example, moves only from 0 to 1, and steps 2 and 3
        /// follow on the next two calls. If module i is already damaged, the step still advances
        /// but shows nothing.
        /// </summary>
        public override void DamageCheck(int i)
        {
            if (damageState == 0)
            {
                if (Health <= 950)
                {
                    SpawnDamagePoint(i);

                    damageState = 1;
                }
            }
            else if (damageState == 1)
            {
                if (Health <= 900)
                {
                    SpawnDamagePoint(i);

                    damageState = 2;
                }
            }
            else if (damageState == 2)
            {
                if (Health <= 850)
                {
                    SpawnDamagePoint(i);

                    damageState = 3;
                }
            }
            else if (damageState == 3)
            {
                if (Health <= 800)
                {
                    SpawnDamagePoint(i);

                    damageState = 4;
                }
            }
            else if (damageState == 4)
            {
                if (Health <= 700)
                {
                    SpawnDamagePoint(i);

                    damageState = 5;
                }
            }
            else if (damageState == 5)
            {
                if (Health <= 650)
                {
                    SpawnDamagePoint(i);

                    damageState = 6;
                }
            }
            else if (damageState == 6)
            {
                if (Health <= 600)
                {
                    SpawnDamagePoint(i);

                    damageState = 7;
                }
            }
            else if (damageState == 7)
            {
                if (Health <= 500)
                {
                    // Collapse at 500: a hit chain, five scaled explosions at fixed points on the
                    // hull, all modules deactivated, then damageState 8 for Update to pick up.
                    chain = Game1.effectManager.CreateChain(
                        ParticleSystem.ParticleSys.EffectManager.Chain.RobotBase2Hit, position, speed);

                    Game1.effectManager.CreateEmptyExplosion(
                        EffectManager.Effects.EmptyExplosionScaled,
                        gears[6].position + new Vector2(169, 49) * Game1.Scaler1600,
                        new Vector2(086, 078) * Game1.Scaler1600, Game1.Ownership.Player, 250, 0.65f, speed);
                    // GetLastCreated is read right after each CreateEmptyExplosion, so each
                    // explosion in turn gets SpeedDelayed switched off.
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;

                    Game1.effectManager.CreateEmptyExplosion(
                       EffectManager.Effects.EmptyExplosionScaled,
                       gears[6].position + new Vector2(87, 122) * Game1.Scaler1600,
                       new Vector2(101, 93) * Game1.Scaler1600, Game1.Ownership.Player, 250, 0.95f, speed);
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;

                    Game1.effectManager.CreateEmptyExplosion(
                       EffectManager.Effects.EmptyExplosionScaled,
                       gears[6].position + new Vector2(36, 226) * Game1.Scaler1600,
                       new Vector2(101, 93) * Game1.Scaler1600, Game1.Ownership.Player, 250, 1.5f, speed);
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;

                    Game1.effectManager.CreateEmptyExplosion(
                       EffectManager.Effects.EmptyExplosionScaled,
                       gears[6].position + new Vector2(49, 487) * Game1.Scaler1600,
                       new Vector2(101, 93) * Game1.Scaler1600, Game1.Ownership.Player, 250, 1.15f, speed);
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;
                    
                    Game1.effectManager.CreateEmptyExplosion(
                       EffectManager.Effects.EmptyExplosionScaled,
                       gears[6].position + new Vector2(124, 578) * Game1.Scaler1600,
                       new Vector2(101, 93) * Game1.Scaler1600, Game1.Ownership.Player, 250, 0.75f, speed);
                    Game1.effectManager.GetLastCreated().SpeedDelayed = false;

                    for (int j = 0; j < ship.Count; j++) ship[j].isActive = false;
                    
                    // States 8 and 9 match no branch above, so later calls change nothing.
                    damageState = 8;
                }
            }
        }

        /// <summary>
        /// Marks the boss dead and tears down what it holds: the damage effects are destroyed
        /// before the list is cleared, and the base weapon is destroyed.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;
            for (int i = 0; i < damageEffects.Count; i++) damageEffects[i].Destroy();
            damageEffects.Clear();
            weapon.WeaponDestroy();
        }

        /// <summary>
        /// Maps a slot code to a mount enemy that starts with the boss's current speed: 1 to 6 are
        /// cannons, 11, 21, 31 and 41 flipped cannons, 50 to 55 plugs, and 60 and 62 to 65 flipped
        /// plugs. Missile, rockets, disk thrower and flipped missile also receive the enemy
        /// manager. Any other code returns null. The position parameter hides the boss's field, so
        /// each mount spawns at its slot.
        /// </summary>
        private Enemy CreateCannon(int slot, Vector2 position)
        {
            switch (slot)
            {
                case 1: 
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMachineGun(bulletManager, position, this.speed, true);
                case 2: 
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannonLaser(bulletManager, position, this.speed, true);
                case 3: 
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonPlasma(bulletManager, position, this.speed, true);
                case 4:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMissile(manager, bulletManager, position, this.speed, true);
                case 5: 
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonRockets(manager, bulletManager, position, this.speed, true);
                case 6: 
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonDiskThrower(manager, bulletManager, position, this.speed, true);

                case 11:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMachineGunFlip(bulletManager, position, this.speed, true);
                case 21:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonLaserFlip(bulletManager, position, this.speed, true);
                case 31:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonPlasmaFlip(bulletManager, position, this.speed, true);
                case 41:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotCannonMissileFlip(manager, bulletManager, position, this.speed, true);

                case 50:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugAntenna(position, this.speed, true);
                case 51:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugTank(position, this.speed, true, Color.White);
                case 52:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPlata(position, this.speed, true);
                case 53:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPumper(position, this.speed, true);
                case 54:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugSlider(position, this.speed, true);
                case 55:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugLab(position, this.speed, true);

                case 60:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugAntennaFlip(position, this.speed, true);
                case 62:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPlataFlip(position, this.speed, true);
                case 63:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugPumperFlip(position, this.speed, true);
                case 64:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugSliderFlip(position, this.speed, true);
                case 65:
                return new GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons.RobotPlugLabFlip(position, this.speed, true);
            }

            return null;
        }

        /// <summary>
        /// Places the main ray origin at (45, 418) atlas units from the boss position, scaled. The
        /// result is written into a field but returned as a Vector2 copy, so callers cannot change
        /// the field through it.
        /// </summary>
        private Vector2 GetRayPosition()
        {
            rayposition.X = position.X + 45f * Scale;
            rayposition.Y = position.Y + 418f * Scale;

            return rayposition;
        }
    }
}
